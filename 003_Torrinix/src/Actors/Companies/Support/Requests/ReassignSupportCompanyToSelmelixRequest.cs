using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Microsoft.Extensions.Caching.Memory;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

////////////////////////////////////////////////////////////////////////////////
// Provides the implementation for Torrinix.Actors.Companies.Support.Requests.IReassignSupportCompanyToSelmelixRequest
//

/// <summary>
/// Represents a request to reassign a Selmelix from one support company
/// to another support company.
/// </summary>
[XmlType("ReassignSupportCompanyToSelmelixRequest",
  Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ReassignSupportCompanyToSelmelixRequest :
  Torrinix.Actors.Companies.Support.Requests.IReassignSupportCompanyToSelmelixRequest
{
  /// <summary>
  /// Builds the request from a JSON object. The selmelixId and toSupportCompanyId values are read
  /// with GetGuid, while fromSupportCompanyId goes through TryGetGuid, so only the source company
  /// may be absent and is then left null.
  /// </summary>
  internal ReassignSupportCompanyToSelmelixRequest(JsonElement json)
  {
    SelmelixId = json.GetGuid("selmelixId");
    // TryGetGuid keeps FromSupportCompanyId nullable, which lets a Selmelix with no current
    // support company still be reassigned.
    FromSupportCompanyId = json.TryGetGuid("fromSupportCompanyId");
    ToSupportCompanyId = json.GetGuid("toSupportCompanyId");
  }
  /// <summary>
  /// Builds the request from the XML child elements. Element names are resolved through
  /// defaultPrefix and nsmgr, so the caller has to map that prefix to the namespace the elements
  /// actually use.
  /// </summary>
  internal ReassignSupportCompanyToSelmelixRequest(
    XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    SelmelixId = xmlElement.GetGuidFromElement("selmelixId", defaultPrefix, nsmgr);
    // The Try form matches the JSON path: a missing fromSupportCompanyId element gives null rather
    // than failing.
    FromSupportCompanyId = xmlElement.TryGetGuidFromElement("fromSupportCompanyId", defaultPrefix, nsmgr);
    ToSupportCompanyId = xmlElement.GetGuidFromElement("toSupportCompanyId", defaultPrefix, nsmgr);
  }
  /// <summary>
  /// Generic constructor for ReassignSupportCompanyToSelmelixRequest
  /// that populates all possible properties.
  /// </summary>
  public ReassignSupportCompanyToSelmelixRequest(
    System.Guid selmelixId,
    System.Guid toSupportCompanyId,
    System.Guid? fromSupportCompanyId = default)
  {
    SelmelixId = selmelixId;
    FromSupportCompanyId = fromSupportCompanyId;
    ToSupportCompanyId = toSupportCompanyId;
  }
  /// <summary>
  /// Writes only the member properties, with no surrounding object start or end, so the caller owns
  /// the enclosing JSON object. The property names match the ones the JSON constructor reads, which
  /// keeps a round trip lossless.
  /// </summary>
  public void ToJson(Utf8JsonWriter writer)
  {
    JsonElementExtensions.WriteGuid(writer, "selmelixId", SelmelixId);
    // SafeWriteGuid takes the nullable source id, which is the only member allowed to be null.
    JsonElementExtensions.SafeWriteGuid(writer, "fromSupportCompanyId", FromSupportCompanyId);
    JsonElementExtensions.WriteGuid(writer, "toSupportCompanyId", ToSupportCompanyId);
  }
  /// <summary>
  /// Wraps the members in a root element named after the type in the urn:ieee:std:2030.5:ns
  /// namespace. Attributes have to be written before any child element, which is why
  /// WriteXmlAttributesAsync runs first.
  /// </summary>
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "ReassignSupportCompanyToSelmelixRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }
  /// <summary>
  /// This type has no XML attributes, so a completed ValueTask is returned. The method is still
  /// called from ToXmlAsync to keep the attribute-then-element order.
  /// </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    => default;
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // Child elements are written with a null prefix and namespace, so they take the namespace in
    // scope from the root element that ToXmlAsync opens.
    await AsyncXmlElementExtensions.WriteGuidToElementAsync(writer, "selmelixId", null, null, SelmelixId).ConfigureAwait(false);
    // The nullable source id goes through the Safe writer, matching TryGetGuidFromElement on the
    // read side.
    await AsyncXmlElementExtensions.SafeWriteGuidToElementAsync(writer, "fromSupportCompanyId", null, null, FromSupportCompanyId).ConfigureAwait(false);
    await AsyncXmlElementExtensions.WriteGuidToElementAsync(writer, "toSupportCompanyId", null, null, ToSupportCompanyId).ConfigureAwait(false);
  }
  /// <summary>
  /// Identifier of the Selmelix whose support company is reassigned.
  /// </summary>
  [System.Text.Json.Serialization.JsonPropertyName("selmelixId"),
   System.Xml.Serialization.XmlElement("selmelixId")]
  public System.Guid SelmelixId { get; init; }
  /// <summary>
  /// Identifier of the support company the Selmelix is reassigned from; optional.
  /// </summary>
  [System.Text.Json.Serialization.JsonPropertyName("fromSupportCompanyId"),
   System.Xml.Serialization.XmlElement("fromSupportCompanyId")]
  public System.Guid? FromSupportCompanyId { get; init; }
  /// <summary>
  /// Identifier of the support company the Selmelix is reassigned to.
  /// </summary>
  [System.Text.Json.Serialization.JsonPropertyName("toSupportCompanyId"),
   System.Xml.Serialization.XmlElement("toSupportCompanyId")]
  public System.Guid ToSupportCompanyId { get; init; }
  /// <summary>
  /// Follows the record ToString format, for example "ReassignSupportCompanyToSelmelixRequest {
  /// SelmelixId = ..., FromSupportCompanyId = ..., ToSupportCompanyId = ... }". A null
  /// FromSupportCompanyId prints as an empty value.
  /// </summary>
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append(nameof(ReassignSupportCompanyToSelmelixRequest));
    builder.Append(" { ");
    if (PrintMembers(builder))
      builder.Append(' ');
    builder.Append('}');

    return builder.ToString();
  }
  private bool PrintMembers(System.Text.StringBuilder builder)
  {
    // Throws InsufficientExecutionStackException instead of overflowing the stack if printing
    // recurses too deeply.
    System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
    builder.Append("SelmelixId = ");
    builder.Append(this.SelmelixId.ToString());
    builder.Append(", FromSupportCompanyId = ");
    // Nullable<Guid>.ToString returns an empty string when there is no value, so this line never
    // throws on null.
    builder.Append(this.FromSupportCompanyId.ToString());
    builder.Append(", ToSupportCompanyId = ");
    builder.Append(this.ToSupportCompanyId.ToString());
    return true;
  }
  public override int GetHashCode()
  {
    // Combines EqualityContract and all three ids with the multiplier -1521134295. Any new member
    // added to Equals has to be added here too, so equal records keep equal hash codes.
    return ((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Guid>.Default.GetHashCode(SelmelixId)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Guid?>.Default.GetHashCode(FromSupportCompanyId)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Guid>.Default.GetHashCode(ToSupportCompanyId);
  }
  public bool Equals(ReassignSupportCompanyToSelmelixRequest? other)
  {
    // Two requests are equal only when they have the same runtime type and all three ids match. A
    // null FromSupportCompanyId equals only another null.
    return (object)this == other || ((object)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<System.Guid>.Default.Equals(SelmelixId, other.SelmelixId) && System.Collections.Generic.EqualityComparer<System.Guid?>.Default.Equals(FromSupportCompanyId, other.FromSupportCompanyId) && System.Collections.Generic.EqualityComparer<System.Guid>.Default.Equals(ToSupportCompanyId, other.ToSupportCompanyId));
  }
  /// <summary>
  /// Copy constructor used by with-expressions. Every property has to be copied here, or
  /// with-copies would silently reset it to default.
  /// </summary>
  private ReassignSupportCompanyToSelmelixRequest(ReassignSupportCompanyToSelmelixRequest original)
  {
    SelmelixId = original.SelmelixId;
    FromSupportCompanyId = original.FromSupportCompanyId;
    ToSupportCompanyId = original.ToSupportCompanyId;
  }
}

////////////////////////////////////////////////////////////////////////////////
// Provides the implementation for Torrinix.Actors.Companies.Support.Requests.IReassignSupportCompanyToSelmelixRequest
//

/// <summary>
/// Provides JSON serialization extensions for Torrinix.Actors.Companies.Support.Requests.ReassignSupportCompanyToSelmelixRequest
/// </summary>
public static class ReassignSupportCompanyToSelmelixRequestJsonSerializer
{
  /// <summary>
  /// Provides an extension method to JsonElement to return an
  /// instance of ReassignSupportCompanyToSelmelixRequest
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ReassignSupportCompanyToSelmelixRequest GetReassignSupportCompanyToSelmelixRequest(
    this System.Text.Json.JsonElement element)
    => new ReassignSupportCompanyToSelmelixRequest(element);

  /// <summary>
  /// Provides an extension method to JsonElement to a specified property that returns
  /// an instance of ReassignSupportCompanyToSelmelixRequest
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ReassignSupportCompanyToSelmelixRequest GetReassignSupportCompanyToSelmelixRequest(
    this System.Text.Json.JsonElement element,
    string propertyName)
    => element.GetObject(propertyName, GetReassignSupportCompanyToSelmelixRequest);

  /// <summary>
  /// Provides an extension method to JsonElement to a specified property that returns
  /// an instance of ReassignSupportCompanyToSelmelixRequest; returns null if the specified property
  /// does not exist
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ReassignSupportCompanyToSelmelixRequest? TryGetReassignSupportCompanyToSelmelixRequest(
    this System.Text.Json.JsonElement element,
    string propertyName)
    => element.TryGetObject(propertyName, GetReassignSupportCompanyToSelmelixRequest);

  /// <summary>
  /// Provides an extension method to JsonElement that parses as an array of
  /// ReassignSupportCompanyToSelmelixRequest objects
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequest> GetReassignSupportCompanyToSelmelixRequestArray(
    this System.Text.Json.JsonElement element)
    => element.GetObjectArray(GetReassignSupportCompanyToSelmelixRequest);

  /// <summary>
  /// Provides an extension method to JsonElement that parses at a specified property as an array of
  /// ReassignSupportCompanyToSelmelixRequest objects
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequest> GetReassignSupportCompanyToSelmelixRequestArray(
    this System.Text.Json.JsonElement element,
    string propertyName)
    => element.GetObjectArray(propertyName, GetReassignSupportCompanyToSelmelixRequest);

  /// <summary>
  /// Provides an extension method to JsonElement that parses at a specified property as an array of
  /// ReassignSupportCompanyToSelmelixRequest objects; returns null if the specified property does not
  /// exist
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequest>? TryGetReassignSupportCompanyToSelmelixRequestArray(
    this System.Text.Json.JsonElement element,
    string propertyName)
    => element.TryGetObjectArray(propertyName, GetReassignSupportCompanyToSelmelixRequest);
}

////////////////////////////////////////////////////////////////////////////////
// Provides the implementation for Torrinix.Actors.Companies.Support.Requests.IReassignSupportCompanyToSelmelixRequest
//

/// <summary>
/// Provides XML serialization extensions for Torrinix.Actors.Companies.Support.Requests.ReassignSupportCompanyToSelmelixRequest
/// </summary>
public static class ReassignSupportCompanyToSelmelixRequestXmlSerializer
{
  /// <summary>
  /// Provides an extension method to XmlElement that returns
  /// an instance of ReassignSupportCompanyToSelmelixRequest
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ReassignSupportCompanyToSelmelixRequest GetReassignSupportCompanyToSelmelixRequestFromElement(
    this System.Xml.XmlElement xmlElement,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    => new ReassignSupportCompanyToSelmelixRequest(
      xmlElement,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns",  "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// Provides an extension method to XmlElement for a child element of the given
  /// propertyName value that returns an instance of ReassignSupportCompanyToSelmelixRequest
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ReassignSupportCompanyToSelmelixRequest GetReassignSupportCompanyToSelmelixRequestFromElement(
    this System.Xml.XmlElement xmlElement,
    string propertyName,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    => xmlElement.GetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetReassignSupportCompanyToSelmelixRequestFromElement);

  /// <summary>
  /// Provides an extension method to XmlElement for a child element of the given
  /// propertyName value that returns an instance of ReassignSupportCompanyToSelmelixRequest;
  /// returns null if the propertyName child element does not exist
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static ReassignSupportCompanyToSelmelixRequest? TryGetReassignSupportCompanyToSelmelixRequestFromElement(
    this System.Xml.XmlElement xmlElement,
    string propertyName,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    => xmlElement.TryGetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetReassignSupportCompanyToSelmelixRequestFromElement);

  /// <summary>
  /// Provides an extension method to XmlElement for a set of child elements that applies the 
  /// propertyName and returns an array of instances of ReassignSupportCompanyToSelmelixRequest
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequest> GetReassignSupportCompanyToSelmelixRequestArrayFromElement(
    this System.Xml.XmlElement xmlElement,
    string propertyName,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetReassignSupportCompanyToSelmelixRequestFromElement);

  /// <summary>
  /// Provides an extension method to XmlElement for a set of child elements that applies the 
  /// propertyName and returns an array of instances of ReassignSupportCompanyToSelmelixRequest;
  /// returns null if the specified property does not exist
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequest>? TryGetReassignSupportCompanyToSelmelixRequestArrayFromElement(
    this System.Xml.XmlElement xmlElement,
    string propertyName,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetReassignSupportCompanyToSelmelixRequestFromElement);
}
