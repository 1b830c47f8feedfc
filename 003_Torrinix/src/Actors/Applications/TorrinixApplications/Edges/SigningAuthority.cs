/*
 * Represents an outgoing graph edge of the signing authority kind and converts it to and from JSON
 * and XML. EdgeOut holds the data and does the printing, hashing and serialized content. This
 * record fixes the concrete equality type, the relationship constant and the XML element name. The
 * JSON extension class turns elements into instances through the internal constructor.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Edges;

/// <summary>
/// Outgoing signing authority edge.
/// </summary>
[XmlType(IncludeInSchema = true, Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SigningAuthority")]
public sealed record SigningAuthority: EdgeOut, ISigningAuthority
{
  /// <summary>
  /// Makes the concrete type part of record equality, so SigningAuthority never equals another
  /// EdgeOut record that has the same fields.
  /// </summary>
  protected override Type EqualityContract => typeof(SigningAuthority);

  /// <summary>
  /// Every argument is forwarded unchanged to EdgeOut.
  /// </summary>
  public SigningAuthority(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

  /// <summary>
  /// Internal, so outside code parses JSON through
  /// SigningAuthorityJsonSerializer.GetSigningAuthority.
  /// </summary>
  internal SigningAuthority(JsonElement json) : base(json) { }

  /// <summary>
  /// Takes an XML element together with the prefix and namespace manager needed to read it, and
  /// passes all three to EdgeOut.
  /// </summary>
  internal SigningAuthority(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
  base(xmlElement, defaultPrefix, nsmgr) { }

  /// <summary>
  /// Serialization to JSON is left entirely to EdgeOut.
  /// </summary>
  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

/// <inheritdoc/>
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The null prefix lets the writer reuse or declare a binding for urn:ieee:std:2030.5:ns
    // instead of forcing a particular prefix.
    await writer.WriteStartElementAsync(null, "SigningAuthority", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes have to follow the start tag directly, before the child elements written next, or
    // the XmlWriter fails.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// The same constant for every instance, published as "r" in JSON and XML.
  /// </summary>
  [System.Text.Json.Serialization.JsonPropertyName("r")]
  [System.Xml.Serialization.XmlElement("r")]
  public override string Relationship => "Actors/Applications/TorrinixApplications/SigningAuthority";

  /// <inheritdoc/>
  public override string ToString()
  {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append("SigningAuthority");
    stringBuilder.Append(" { ");
    // The space before "}" appears only when PrintMembers returns true, giving "SigningAuthority {
    // Id = 1 }" rather than "SigningAuthority { }".
    if (PrintMembers(stringBuilder))
      stringBuilder.Append(' ');
    stringBuilder.Append('}');
    return stringBuilder.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <summary>
  /// Uses only EdgeOut's hash, which is consistent with Equals deferring to EdgeOut.
  /// </summary>
  public override int GetHashCode() => base.GetHashCode();

  /// <summary>
  /// The same reference is equal at once. Any other comparison goes to base.Equals.
  /// </summary>
  public bool Equals(SigningAuthority other) => ReferenceEquals(this, other) || base.Equals(other);

  /// <summary>
  /// Clone.
  /// </summary>
  private SigningAuthority(SigningAuthority original) : base(original) { }

}

/// <summary>
/// Each reader passes GetSigningAuthority as the factory to the matching Torrinix.Text.Json helper.
/// </summary>
public static class SigningAuthorityJsonSerializer
{

  /// <summary>
  /// During deserialization from JSON this creates the <see cref="SigningAuthority"/> edge. 
  /// </summary>
  /// <param name="element"><c>JsonElement</c></param>
  /// <returns><see cref="SigningAuthority"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SigningAuthority GetSigningAuthority(this JsonElement element) => new SigningAuthority(element);

  /// <inheritdoc cref="JsonElementObject"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SigningAuthority GetSigningAuthority(this JsonElement element, string propertyName) => element.GetObject<SigningAuthority>(propertyName, (json) => GetSigningAuthority(json));

  /// <inheritdoc cref="JsonElementObject"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SigningAuthority TryGetSigningAuthority(this JsonElement element, string propertyName) => element.TryGetObject<SigningAuthority>(propertyName,
      (json) => GetSigningAuthority(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArray(this JsonElement element) => element.GetObjectArray<SigningAuthority>((json) => GetSigningAuthority(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray<SigningAuthority>(propertyName, (json) => GetSigningAuthority(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SigningAuthority> TryGetSigningAuthorityArray(this JsonElement element, string propertyName) =>
  element.TryGetObjectArray<SigningAuthority>(propertyName, (json) => GetSigningAuthority(json));
}
