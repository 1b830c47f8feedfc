namespace Torrinix.Actors.Groups.Requests;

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

/// <summary>
///   Extension methods for <see cref="RoleRequest"/>.
/// </summary>
public static class RoleRequestJsonSerializer
{
  /// <summary>
  ///   Gets a <see cref="RoleRequest" /> from the current element.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <returns>
  ///   The <see cref="RoleRequest" /> instance.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest GetRoleRequest(this JsonElement element) => new(element);

  /// <summary>
  ///   Gets a <see cref="RoleRequest" /> from the current element.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name.
  /// </param>
  /// <returns>
  ///   The <see cref="RoleRequest" /> instance.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest GetRoleRequest(this JsonElement element, string propertyName) => element.GetObject<RoleRequest>(propertyName, GetRoleRequest);

  /// <summary>
  ///   Gets a <see cref="RoleRequest" /> from the current element, if it exists; otherwise a <c>null</c> value.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name.
  /// </param>
  /// <returns>
  ///   A <see cref="RoleRequest" /> instance, if it exists; otherwise <c>null</c>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest? TryGetRoleRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRoleRequest);

  /// <summary>
  ///   Gets an array of <see cref="RoleRequest" />.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <returns>
  ///   An array of <see cref="RoleRequest" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RoleRequest> GetRoleRequestArray(this JsonElement element) => element.GetObjectArray(GetRoleRequest);

  /// <summary>
  ///   Gets an array of <see cref="RoleRequest" />.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name being extended.
  /// </param>
  /// <returns>
  ///   An array of <see cref="RoleRequest" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RoleRequest> GetRoleRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetRoleRequest);

  /// <summary>
  ///   Gets an array of <see cref="RoleRequest" />, if it exists; otherwise a <c>null</c> value.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name being extended.
  /// </param>
  /// <returns>
  ///   An array of <see cref="RoleRequest" />, if it exists; otherwise <c>null</c>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RoleRequest>? TryGetRoleRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRoleRequest);
}

/// <summary>
///   Extension methods for <see cref="RoleRequest" />.
/// </summary>
public static class RoleRequestXmlSerializer
{
  /// <summary>
  ///   Gets the <see cref="RoleRequest" /> from an XML element.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element containing data.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An <see cref="RoleRequest" /> instance.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest GetRoleRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  ///   Gets the <see cref="RoleRequest" /> from a child element of <paramref name="xmlElement" />.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element containing data.
  /// </param>
  /// <param name="propertyName">
  ///   The element property name.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An <see cref="RoleRequest" /> instance.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest GetRoleRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);

  /// <summary>
  ///   Gets the <see cref="RoleRequest" /> from a child element of <paramref name="xmlElement" />, if it exists;
  ///   otherwise a <c>null</c> value.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element containing data.
  /// </param>
  /// <param name="propertyName">
  ///   The element property name.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An <see cref="RoleRequest" /> instance, if it exists; otherwise <c>null</c>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest? TryGetRoleRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);

  /// <summary>
  ///   Gets an array of <see cref="RoleRequest" />.
  /// </summary>
  /// <param name="xmlElement">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An array of <see cref="RoleRequest" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RoleRequest> GetRoleRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);

  /// <summary>
  ///   Gets an array of <see cref="RoleRequest" />, if it exists; otherwise a <c>null</c> value.
  /// </summary>
  /// <param name="xmlElement">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An array of <see cref="RoleRequest" />, if it exists; otherwise <c>null</c>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RoleRequest>? TryGetRoleRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);
}
