/*
 * Represents one kind of inbound graph edge as an immutable record and turns it into and out of
 * JSON and XML under the IEEE 2030.5 namespace. No state lives in the record itself. EdgeIn
 * receives the constructor values and produces the JSON body, XML attributes and children, printed
 * members, hash and equality. This type contributes its element name and a constant relationship
 * string. Two static classes provide extension methods over JsonElement and XmlElement that hand a
 * factory method to generic single-object and array helpers. Warnings are off for the whole file.
 */
#pragma warning disable
namespace Torrinix.Actors.Devices.Edges;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

/// <summary>
/// The XmlType name and URI match the ones ToXmlAsync writes directly, so changes must be made in
/// both places.
/// </summary>
[XmlType("SupportCompany", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SupportCompany : EdgeIn, ISupportCompany
{
  /// <summary>
  /// Returns this exact type, so record equality can distinguish it from other EdgeIn records that
  /// carry identical values.
  /// </summary>
  protected override System.Type EqualityContract { get => typeof(SupportCompany); }
  /// <summary>
  /// Every argument is forwarded to EdgeIn; no field is kept here.
  /// </summary>
  public SupportCompany(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

  /// <summary>
  /// Internal; JSON callers reach it through GetSupportCompany.
  /// </summary>
  internal SupportCompany(System.Text.Json.JsonElement json) : base(json) { }

  /// <summary>
  /// Reached through GetSupportCompanyFromElement, which provides the "ns" prefix and a namespace
  /// manager when they are omitted.
  /// </summary>
  internal SupportCompany(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

  /// <summary>
  /// Nothing is added, so the output equals the EdgeIn JSON.
  /// </summary>
  public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }
  public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
  {
    // Passing null as the prefix lets the writer pick the prefix for the 2030.5 namespace URI.
    await writer.WriteStartElementAsync(null, "SupportCompany", "urn:ieee:std:2030.5:ns")
      .ConfigureAwait(false);
    // Attributes go first because XmlWriter cannot write attributes after element content has
    // begun; the end element closes what the start element opened.
    await WriteXmlAttributesAsync(writer)
      .ConfigureAwait(false);
    await WriteXmlElementsAsync(writer)
      .ConfigureAwait(false);
    await writer.WriteEndElementAsync()
      .ConfigureAwait(false);
  }

  /// <summary>
  /// A constant per type, read-only, serialized as "r" in both formats.
  /// </summary>
  [XmlElement("r")]
  [JsonPropertyName("r")]
  public override string Relationship { get => "Actors/Devices/SupportCompany"; }
  /// <summary>
  /// Follows the record layout: "SupportCompany { members }" if PrintMembers writes anything, else
  /// "SupportCompany { }".
  /// </summary>
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append("SupportCompany");
    builder.Append(" { ");
    if (PrintMembers(builder))
      builder.Append(' ');
    builder.Append('}');
    return builder.ToString();
  }
  protected override bool PrintMembers(System.Text.StringBuilder builder)
  {
    return base.PrintMembers(builder);
  }
  /// <summary>
  /// Kept in step with Equals, which also defers to the base, so equal records hash identically.
  /// </summary>
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  /// <summary>
  /// Returns true immediately for the same instance; otherwise the comparison runs at the EdgeIn
  /// level.
  /// </summary>
  public bool Equals(SupportCompany other)
  {
    return ReferenceEquals(this, other) || base.Equals((EdgeIn)other);
  }
}
/// <summary>
/// JSON entry points; each overload creates objects through GetSupportCompany, given as the factory
/// to the lookup helpers.
/// </summary>
public static class SupportCompanyJsonSerializer
{
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static SupportCompany GetSupportCompany(this System.Text.Json.JsonElement element)
  {
    return new SupportCompany(element);
  }

  /// <summary>
  /// Looks up propertyName and constructs the value with GetSupportCompany; the ! removes only the
  /// nullable warning, not any runtime check.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static SupportCompany GetSupportCompany(this System.Text.Json.JsonElement element, string propertyName) =>
    element.GetObject<SupportCompany>(propertyName, GetSupportCompany)!;

  /// <summary>
  /// Hands back null whenever the helper does.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static SupportCompany? TryGetSupportCompany(this System.Text.Json.JsonElement element, string propertyName) =>
    element.TryGetObject<SupportCompany>(propertyName, GetSupportCompany) is { } value ? value : null;

  /// <summary>
  /// The element itself is the array; each entry becomes a SupportCompany through
  /// GetSupportCompany.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SupportCompany> GetSupportCompanyArray(this System.Text.Json.JsonElement element) =>
    element.GetObjectArray<SupportCompany>(GetSupportCompany)!;

  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SupportCompany> GetSupportCompanyArray(this System.Text.Json.JsonElement element, string propertyName) =>
    element.GetObjectArray<SupportCompany>(propertyName, GetSupportCompany)!;

  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SupportCompany> TryGetSupportCompanyArray(this System.Text.Json.JsonElement element, string propertyName) =>
    element.TryGetObjectArray<SupportCompany>(propertyName, GetSupportCompany) is { } value ? value : null;
}

/// <summary>
/// XML entry points; each overload replaces a missing prefix with "ns" and a missing namespace
/// manager with one built from "ns" and the 2030.5 URI, then delegates.
/// </summary>
public static class SupportCompanyXmlSerializer
{
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static SupportCompany GetSupportCompanyFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
  {
    // Defaulting here means direct callers can omit both optional arguments.
    defaultPrefix ??= "ns";
    nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
    return new SupportCompany(xmlElement, defaultPrefix, nsmgr);
  }

  /// <summary>
  /// Defaults are resolved before the helper is called, so propertyName is looked up under "ns"
  /// unless another prefix is supplied.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static SupportCompany GetSupportCompanyFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) =>
    xmlElement.GetObjectFromElement<SupportCompany>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyFromElement)!;

  /// <summary>
  /// Hands back null whenever the helper does.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static SupportCompany TryGetSupportCompanyFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) =>
    xmlElement.TryGetObjectFromElement<SupportCompany>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyFromElement) is { } value ? value : null;

  /// <summary>
  /// Array version of the property lookup, with every item created by the same factory.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SupportCompany> GetSupportCompanyArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) =>
    xmlElement.GetObjectArrayFromElement<SupportCompany>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyFromElement)!;

  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SupportCompany> TryGetSupportCompanyArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) =>
    xmlElement.TryGetObjectArrayFromElement<SupportCompany>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSupportCompanyFromElement) is { } value ? value : null;
}
