/*
 * Holds a firmware name and version string and moves them between objects, JSON and XML. Data
 * comes in through the public constructor or the internal JsonElement and XmlElement constructors,
 * which the two static extension classes call. Data goes out through ToJson, or through
 * ToXmlAsync, which writes the start tag, the (empty) attributes, the name and version children
 * and then the end tag. Both values are fixed after construction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Equals and GetHashCode are not overridden, so the record's generated members compare name and
/// version with the default string comparer. For example, ("fw", "1.0") equals ("fw", "1.0") but
/// not ("fw", "1.0.0").
/// </summary>
[XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="FirmwareVersion")]
public sealed record FirmwareVersion
    : IFirmwareVersion
      , IGraphSerializable
      , IXmlSerialize
      , IJsonSerialize
{
  /// <summary>
  /// Written only through the init accessors of Name and Version.
  /// </summary>
  private readonly string name;
  private readonly string version;

  /// <summary>
  /// ctor
  /// </summary>
  /// <param name="name"></param>
  /// <param name="version"></param>
  public FirmwareVersion(string name, string version)
  {
    // The strings are stored as given, and no null or empty check is made.
    Name = name;
    Version = version;
  }
  
  /// <summary>
  /// Constructor for FirmwareVersion
  /// Type: FirmwareVersion
  /// NamedType: FirmwareVersion
  /// BaseType: FirmwareVersion
  /// </summary>
  internal FirmwareVersion(JsonElement json)
  {
    // Reads the same lower-case names that ToJson writes, so ToJson output can be read back here.
    Name = json.GetString("name");
    Version = json.GetString("version");
  }

  /// <summary>
  /// Constructor for FirmwareVersion
  /// </summary>
  internal FirmwareVersion(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Both children are resolved with the caller's prefix and namespace manager, so they use the
    // same namespace mapping.
    Name = xmlElement.GetStringFromElement("name", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
    Version = xmlElement.GetStringFromElement("version", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
  }

  /// <summary> Serialize to JSON. </summary>
  public void ToJson(Utf8JsonWriter writer)
  {
    // The u8 literals give UTF-8 property names as bytes with no runtime transcoding. Only
    // properties are written, so the caller must have an object open.
    writer.WriteString("name"u8,Name);
    writer.WriteString("version"u8,Version);
  }

  /// <summary>
  /// writer.WriteXmlAttributesAsync().  Write attributes.
  /// </summary>
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {

    // Start tag, attributes, children and end tag must run in this order, because XmlWriter cannot
    // add attributes once child content has begun.
    await writer.WriteStartElementAsync(null, "FirmwareVersion", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }
  
  /// <summary> Do nothing </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
  {
    return default;
  }
  
  /// <summary> Write FirmwareVersion elements to writer. </summary>
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {

    // Name is written before version, both with null prefix and namespace.
    await writer.WriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);

    await writer.WriteStringToElementAsync("version", null, null, Version).ConfigureAwait(false);

  }
  
  
  /// <summary>
  /// The firmware name.
  /// </summary>
  [JsonPropertyName("name")]
  [XmlElementAttribute("name")]
  public string Name
  { 
    get => name;
    // Settable only by object initializers or with expressions.
    init => name = value;
  }
  
  
  /// <summary>
  /// The firmware version.
  /// </summary>
  [JsonPropertyName("version")]
  [XmlElementAttribute("version")]
  public string Version
  { 
    get => version;
    init => version = value;
  }
  
  /// <summary> Return string conversion of this FirmwareVersion  </summary>
  public override string ToString()
  {
    var sb = new StringBuilder();
    sb.Append("FirmwareVersion");
    sb.Append(" { ");
    // PrintMembers always returns true, so the output reads "FirmwareVersion { Name = fw, Version
    // = 1.0 }".
    if (PrintMembers(sb)) sb.Append(' ');
    sb.Append('}');
    return sb.ToString();
  }
  /// <summary> Print string conversion of the members of FirmwareVersion</summary>
  private bool PrintMembers(StringBuilder builder)
  {
    RuntimeHelpers.EnsureSufficientExecutionStack();
    builder.Append("Name = ");
    // StringBuilder.Append of a null string adds nothing, so a null Name prints as "Name = ,".
    builder.Append(Name);
    builder.Append(", Version = ");
    builder.Append(Version);
    return true;
  }
}

/// <summary>
/// Each method here ends in the internal JsonElement constructor. GetFirmwareVersion(element) is
/// the per-element converter handed to the shared helpers.
/// </summary>
public static class FirmwareVersionJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareVersion GetFirmwareVersion(this JsonElement element) => new FirmwareVersion(element);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareVersion GetFirmwareVersion(this JsonElement element, string propertyName) => element.GetObject(propertyName,GetFirmwareVersion);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareVersion TryGetFirmwareVersion(this JsonElement element, string propertyName) => element.TryGetObject(propertyName,GetFirmwareVersion);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareVersion> GetFirmwareVersionArray(this JsonElement element) => element.GetObjectArray(GetFirmwareVersion);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareVersion> GetFirmwareVersionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName,GetFirmwareVersion);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareVersion> TryGetFirmwareVersionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName,GetFirmwareVersion);
}

/// <summary>
/// The prefix defaults to "ns", and the namespace manager defaults to one built from the element
/// with "ns" and the 2030.5 URN. Caller values take precedence through ??.
/// </summary>
public static class FirmwareVersionXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareVersion GetFirmwareVersionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new FirmwareVersion(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareVersion GetFirmwareVersionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetFirmwareVersionFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareVersion TryGetFirmwareVersionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetFirmwareVersionFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareVersion> GetFirmwareVersionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetFirmwareVersionFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareVersion> TryGetFirmwareVersionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetFirmwareVersionFromElement);
}
