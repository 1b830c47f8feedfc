/*
 * Represents an outgoing graph edge of the device kind and converts it to and from JSON and XML.
 * Like the other edge records in this namespace, Device adds no fields. It defers to EdgeOut for
 * its data, printing, hashing and serialized content, and supplies only its own equality type,
 * relationship constant and element name. The JSON and XML extension classes below are the public
 * route into its internal parsing constructors, each feeding one element at a time to the shared
 * Torrinix helpers.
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
/// Outgoing device edge.
/// </summary>
[XmlType(IncludeInSchema = true, Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Device")]
public sealed record Device: EdgeOut, IDevice
{
  /// <summary>
  /// Pins the equality type to Device, so a Device is never equal to a record of another EdgeOut
  /// type that carries the same values.
  /// </summary>
  protected override Type EqualityContract => typeof(Device);

  /// <summary>
  /// The id, partition key, sink id and vertex id all pass through to EdgeOut without change.
  /// </summary>
  public Device(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

  /// <summary>
  /// Internal, so parsing from outside the assembly goes through DeviceJsonSerializer.GetDevice.
  /// </summary>
  internal Device(JsonElement json) : base(json) { }

  /// <summary>
  /// The XML extension methods below supply this prefix and manager, defaulting them to "ns" and
  /// the urn:ieee:std:2030.5:ns binding.
  /// </summary>
  internal Device(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
  base(xmlElement, defaultPrefix, nsmgr) { }

  /// <summary>
  /// The JSON output is entirely what EdgeOut writes, with nothing specific to Device added here.
  /// </summary>
  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

/// <inheritdoc/>
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The element is named Device in the urn:ieee:std:2030.5:ns namespace, matching the XmlType
    // attribute on the record.
    await writer.WriteStartElementAsync(null, "Device", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // This call must come before the child elements, because an XmlWriter rejects attributes once
    // element content has begun.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// A fixed string, the same for every Device, exposed as "r" in JSON and XML.
  /// </summary>
  [System.Text.Json.Serialization.JsonPropertyName("r")]
  [System.Xml.Serialization.XmlElement("r")]
  public override string Relationship => "Actors/Applications/TorrinixApplications/Device";

  /// <inheritdoc/>
  public override string ToString()
  {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append("Device");
    stringBuilder.Append(" { ");
    // PrintMembers returning false leaves "Device { }". Returning true after writing "Id = 1"
    // gives "Device { Id = 1 }".
    if (PrintMembers(stringBuilder))
      stringBuilder.Append(' ');
    stringBuilder.Append('}');
    return stringBuilder.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <summary>
  /// The hash is EdgeOut's own, which keeps it consistent with Equals, since Equals defers to
  /// EdgeOut.
  /// </summary>
  public override int GetHashCode() => base.GetHashCode();

  /// <summary>
  /// The reference check short-circuits for the same instance. Any other comparison is left to
  /// base.Equals.
  /// </summary>
  public bool Equals(Device other) => ReferenceEquals(this, other) || base.Equals(other);

  /// <summary>
  /// Clone.
  /// </summary>
  private Device(Device original) : base(original) { }

}

/// <summary>
/// Each method wraps a single call to a Torrinix.Text.Json helper, giving it GetDevice as the
/// factory that turns one JsonElement into a Device.
/// </summary>
public static class DeviceJsonSerializer
{

  /// <summary>
  /// During deserialization from JSON this creates the <see cref="Device"/> edge. 
  /// </summary>
  /// <param name="element"><c>JsonElement</c></param>
  /// <returns><see cref="Device"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Device GetDevice(this JsonElement element) => new Device(element);

  /// <inheritdoc cref="JsonElementObject"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Device GetDevice(this JsonElement element, string propertyName) => element.GetObject<Device>(propertyName, (json) => GetDevice(json));

  /// <inheritdoc cref="JsonElementObject"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Device TryGetDevice(this JsonElement element, string propertyName) => element.TryGetObject<Device>(propertyName,
      (json) => GetDevice(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element) => element.GetObjectArray<Device>((json) => GetDevice(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray<Device>(propertyName, (json) => GetDevice(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Device> TryGetDeviceArray(this JsonElement element, string propertyName) =>
  element.TryGetObjectArray<Device>(propertyName, (json) => GetDevice(json));
}

/// <summary>
/// A null prefix or manager is replaced with "ns" and a manager from DefaultNamespaceManager bound
/// to urn:ieee:std:2030.5:ns, built on the element the caller passed.
/// </summary>
public static class DeviceXmlSerializer
{
  /// <summary>
  /// This is the per-element factory that the property-name and array overloads hand to the shared
  /// XML helpers.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Device GetDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null) => new Device(xmlElement,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <inheritdoc cref="XmlElementObject{T}"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Device GetDeviceFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
    xmlElement.GetObjectFromElement<Device>(propertyName, defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetDeviceFromElement);

  /// <inheritdoc cref="XmlElementObject{T}"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Device TryGetDeviceFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
    xmlElement.TryGetObjectFromElement<Device>(propertyName, defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetDeviceFromElement);

  /// <inheritdoc cref="XmlElementObjectArray{T}"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Device> GetDeviceArrayFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
    xmlElement.GetObjectArrayFromElement<Device>(propertyName, defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetDeviceFromElement);


  /// <inheritdoc cref="XmlElementObjectArray{T}"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Device> TryGetDeviceArrayFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
    xmlElement.TryGetObjectArrayFromElement<Device>(propertyName, defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetDeviceFromElement);
}
