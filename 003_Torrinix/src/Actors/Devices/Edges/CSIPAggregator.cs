/*
 * Models one kind of inbound graph edge as an immutable record and reads and writes it as JSON or
 * as XML in the IEEE 2030.5 namespace. The record holds no data of its own. Construction, the JSON
 * body, the XML attributes and children, printing, hashing and equality all defer to EdgeIn; the
 * type adds only its element name and a fixed relationship string. The two static classes hold
 * extension-method entry points that wrap a JsonElement or XmlElement and pass a factory method to
 * generic lookup helpers. Warnings are disabled for the whole file.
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
/// The XmlType name and URI are the same ones ToXmlAsync writes by hand, so changing one means
/// changing the other.
/// </summary>
[XmlType("CSIPAggregator", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record CSIPAggregator : EdgeIn, ICSIPAggregator
{
  /// <summary>
  /// Returns this exact type, so record equality can tell this record apart from sibling EdgeIn
  /// records that hold the same values.
  /// </summary>
  protected override System.Type EqualityContract { get => typeof(CSIPAggregator); }
  /// <summary>
  /// All four values go straight to EdgeIn; this type stores nothing itself.
  /// </summary>
  public CSIPAggregator(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

  /// <summary>
  /// Internal, so JSON input reaches it through GetCSIPAggregator below.
  /// </summary>
  internal CSIPAggregator(System.Text.Json.JsonElement json) : base(json) { }

  /// <summary>
  /// Reached through GetCSIPAggregatorFromElement, which fills in the "ns" prefix and a namespace
  /// manager when the caller passes none.
  /// </summary>
  internal CSIPAggregator(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

  /// <summary>
  /// This type adds no members, so the JSON output is exactly what EdgeIn writes.
  /// </summary>
  public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }
  public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
  {
    // A null prefix leaves the choice of prefix for the 2030.5 namespace URI to the writer.
    await writer.WriteStartElementAsync(null, "CSIPAggregator", "urn:ieee:std:2030.5:ns")
      .ConfigureAwait(false);
    // Attributes must come before child elements because XmlWriter cannot add attributes once
    // element content has started, so these two calls cannot swap.
    await WriteXmlAttributesAsync(writer)
      .ConfigureAwait(false);
    await WriteXmlElementsAsync(writer)
      .ConfigureAwait(false);
    await writer.WriteEndElementAsync()
      .ConfigureAwait(false);
  }

  /// <summary>
  /// The value is fixed for this type, cannot be set, and is written under the short key "r" in
  /// both JSON and XML.
  /// </summary>
  [XmlElement("r")]
  [JsonPropertyName("r")]
  public override string Relationship { get => "Actors/Devices/CSIPAggregator"; }
  /// <summary>
  /// Uses the record ToString layout: "CSIPAggregator { members }" when PrintMembers writes
  /// something, otherwise "CSIPAggregator { }".
  /// </summary>
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append("CSIPAggregator");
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
  /// Matches Equals below, which also defers to the base, so equal records get equal hashes.
  /// </summary>
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  /// <summary>
  /// The same instance returns true at once; any other value is compared as EdgeIn.
  /// </summary>
  public bool Equals(CSIPAggregator other)
  {
    return ReferenceEquals(this, other) || base.Equals((EdgeIn)other);
  }
}
/// <summary>
/// JSON entry points; every overload builds objects through GetCSIPAggregator, passed as the
/// factory to the property and array helpers.
/// </summary>
public static class CSIPAggregatorJsonSerializer
{
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator GetCSIPAggregator(this System.Text.Json.JsonElement element)
  {
    return new CSIPAggregator(element);
  }

  /// <summary>
  /// Finds propertyName and builds the value with GetCSIPAggregator; the trailing ! only silences
  /// the nullable warning and adds no runtime check.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator GetCSIPAggregator(this System.Text.Json.JsonElement element, string propertyName) =>
    element.GetObject<CSIPAggregator>(propertyName, GetCSIPAggregator)!;

  /// <summary>
  /// A null result from the helper is passed back as null.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator? TryGetCSIPAggregator(this System.Text.Json.JsonElement element, string propertyName) =>
    element.TryGetObject<CSIPAggregator>(propertyName, GetCSIPAggregator) is { } value ? value : null;

  /// <summary>
  /// Treats the element itself as the array and converts each entry with GetCSIPAggregator.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArray(this System.Text.Json.JsonElement element) =>
    element.GetObjectArray<CSIPAggregator>(GetCSIPAggregator)!;

  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArray(this System.Text.Json.JsonElement element, string propertyName) =>
    element.GetObjectArray<CSIPAggregator>(propertyName, GetCSIPAggregator)!;

  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator> TryGetCSIPAggregatorArray(this System.Text.Json.JsonElement element, string propertyName) =>
    element.TryGetObjectArray<CSIPAggregator>(propertyName, GetCSIPAggregator) is { } value ? value : null;
}

/// <summary>
/// XML entry points; each overload turns a missing prefix into "ns" and a missing namespace manager
/// into one built from "ns" and the 2030.5 URI before it delegates.
/// </summary>
public static class CSIPAggregatorXmlSerializer
{
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator GetCSIPAggregatorFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
  {
    // Filling in defaults here lets direct callers leave out both optional arguments.
    defaultPrefix ??= "ns";
    nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
    return new CSIPAggregator(xmlElement, defaultPrefix, nsmgr);
  }

  /// <summary>
  /// Defaults are filled in before the helper runs, so propertyName is looked up with the "ns"
  /// prefix unless the caller gives another.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator GetCSIPAggregatorFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) =>
    xmlElement.GetObjectFromElement<CSIPAggregator>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPAggregatorFromElement)!;

  /// <summary>
  /// A null result from the helper is passed back as null.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator TryGetCSIPAggregatorFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) =>
    xmlElement.TryGetObjectFromElement<CSIPAggregator>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPAggregatorFromElement) is { } value ? value : null;

  /// <summary>
  /// Array form of the property lookup; each item is built by the same factory.
  /// </summary>
  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) =>
    xmlElement.GetObjectArrayFromElement<CSIPAggregator>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPAggregatorFromElement)!;

  [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator> TryGetCSIPAggregatorArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) =>
    xmlElement.TryGetObjectArrayFromElement<CSIPAggregator>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPAggregatorFromElement) is { } value ? value : null;
}
