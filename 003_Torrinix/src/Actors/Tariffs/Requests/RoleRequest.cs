namespace Torrinix.Actors.Tariffs.Requests;

using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
///   A container for a principal role request.
/// </summary>
/// <param name="PrincipalId">
///   The unique principal identifier.
/// </param>
/// <param name="Role">
///   The qualified role.
/// </param>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RoleRequest")]
public sealed record RoleRequest(

  [property: JsonPropertyName("principalId")]
  [property: XmlElement("principalId")]
  Guid PrincipalId,
  
  [property: JsonPropertyName("role")]
  [property: XmlElement("role")]
  RoleQualifier Role
) : IRoleRequest
{
  /// <summary>
  ///   Intializes a new <see cref="RoleRequest" />.
  /// </summary>
  /// <param name="json">
  ///   The JSON element to deserialize from.
  /// </param>
  internal RoleRequest(JsonElement json)
    : this(
      PrincipalId: json.GetGuid("principalId"),
      Role: json.GetRoleQualifier("role")
    )
  {
  }

  /// <summary>
  ///   Intializes a new <see cref="RoleRequest" />.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element to deserialize from.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default document namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager for the document.
  /// </param>
  internal RoleRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : this(
      PrincipalId: xmlElement.GetGuidFromElement("principalId", defaultPrefix, nsmgr),
      Role: xmlElement.GetRoleQualifierFromElement("role", "", nsmgr)
    )
  {
  }

  /// <inheritdoc />
  public void ToJson(Utf8JsonWriter writer)
  {
    // JSON property names match the XML element names and the JsonPropertyName attributes, so a
    // document produced here reads back through the JSON constructor unchanged; renaming one side
    // alone breaks the round trip.
    writer.WriteGuid("principalId", PrincipalId);
    // The role is written through the enum writer, while the JSON constructor reads it back with
    // GetRoleQualifier; both must agree on the same textual or numeric form of RoleQualifier.
    writer.WriteEnum("role", Role);
  }

  /// <inheritdoc />
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The element is opened in the smart energy profile namespace with no explicit prefix, so the
    // writer picks or reuses a prefix for that namespace; the type name here must match the
    // XmlType TypeName for readers that locate the element by name.
    await writer.WriteStartElementAsync(default, "RoleRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes must be written before any child element, because XmlWriter only accepts
    // attributes while the start tag is still open; this record has none, but the order keeps the
    // pattern valid if some are added.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    // Child elements follow in a fixed order, principalId then role, which is the order the XML
    // constructor expects to find them.
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // Closes the RoleRequest element opened above; every start must be paired with this end or the
    // surrounding document is left unbalanced.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc />
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

  /// <inheritdoc />
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // Passing null prefix and namespace lets the child inherit the namespace of the enclosing
    // RoleRequest element, so principalId lands in the same namespace the reader resolves with the
    // default prefix.
    await writer.WriteGuidToElementAsync("principalId", null, null, PrincipalId).ConfigureAwait(false);
    // The role element is written like principalId, but the XML constructor reads it with an empty
    // prefix rather than the default one, so reading depends on how the namespace manager resolves
    // an empty prefix; changing the namespace written here affects that lookup.
    await writer.WriteEnumToElementAsync("role", null, null, Role).ConfigureAwait(false);
  }
}
