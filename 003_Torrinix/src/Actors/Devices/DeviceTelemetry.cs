/*
 * Base record for one telemetry reading from an edge device, holding a telemetry id, device id,
 * kind discriminator and Unix-millisecond timestamp. A reading can be built from values, from a
 * JSON object or from an XML element, and written back out as JSON, XML or text. Subclasses supply
 * TelemetryType. Both parsing constructors check the "t" discriminator against it before reading
 * any field. XML output runs through overridable hooks, and subclasses use these hooks to add
 * their own content.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices;

/// <summary>
/// Represents an edge device's telemetry.
/// </summary>
[XmlType(TypeName = "DeviceTelemetry", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record DeviceTelemetry : IDeviceTelemetry, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
  /// <summary>
  /// Initializes a new instance of the device telemetry.
  /// </summary>
  /// <param name="deviceId">The device id.</param>
  /// <param name="id">The telemetry id.</param>
  /// <param name="unixTimeMilliseconds">The Unix time in milliseconds.</param>
  protected DeviceTelemetry(Guid deviceId, Guid id, long unixTimeMilliseconds)
  {
    Id = id;
    DeviceId = deviceId;
    UnixTimeMilliseconds = unixTimeMilliseconds;
  }

  /// <summary>
  /// Initializes a new instance of the device telemetry.
  /// </summary>
  /// <param name="json">The JSON element.</param>
  protected DeviceTelemetry(JsonElement json)
  {
    // The stored discriminator is compared with this instance's TelemetryType override, so a JSON
    // object of another telemetry kind is rejected before any field is read. That override runs
    // before the derived constructor body, so it cannot depend on values that body sets.
    if (json.GetDeviceTelemetryType("t") != TelemetryType)
    {
      throw new JsonException("Invalid discriminator specified.");
    }

    // The JSON keys are short: "pk" holds the device id, "id" the telemetry id and "ts" the Unix
    // time in milliseconds. The same names appear in the attributes and in both writers.
    DeviceId = json.GetGuid("pk");
    Id = json.GetGuid("id");
    UnixTimeMilliseconds = json.GetInt64("ts");
  }

  /// <summary>
  /// Initializes a new instance of the device telemetry.
  /// </summary>
  /// <param name="xmlElement">The XML element.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  protected DeviceTelemetry(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // The discriminator is read with defaultPrefix, like the other fields.
    if (xmlElement.GetDeviceTelemetryTypeFromElement("t", defaultPrefix, nsmgr) != TelemetryType)
    {
      throw new JsonException("Invalid discriminator specified.");
    }

    DeviceId = xmlElement.GetGuidFromElement("pk", defaultPrefix, nsmgr);
    Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
    UnixTimeMilliseconds = xmlElement.GetInt64FromElement("ts", defaultPrefix, nsmgr);
  }

  /// <inheritdoc/>
  [JsonPropertyName("t")]
  [XmlElement("t")]
  public abstract DeviceTelemetryType TelemetryType { get; }

  /// <inheritdoc/>
  [JsonPropertyName("id")]
  [XmlElement("id")]
  public Guid Id { get; init; }

  /// <inheritdoc/>
  [JsonPropertyName("pk")]
  [XmlElement("pk")]
  public Guid DeviceId { get; init; }

  /// <inheritdoc/>
  [JsonPropertyName("ts")]
  [XmlElement("ts")]
  public long UnixTimeMilliseconds { get; init; }

  /// <inheritdoc/>
  public virtual void ToJson(Utf8JsonWriter writer)
  {
    // Only properties are written here, in the order id, pk, t, ts, so the caller must already
    // have opened the JSON object and must close it afterwards.
    writer.WriteGuid("id", Id);
    writer.WriteGuid("pk", DeviceId);
    writer.WriteEnum("t", TelemetryType);
    writer.WriteInt64("ts", UnixTimeMilliseconds);
  }

  /// <inheritdoc/>
  public virtual async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The wrapper element is always named DeviceTelemetry in the 2030.5 namespace, whatever the
    // subclass. Attributes are written before child elements because XmlWriter accepts attributes
    // only until content starts.
    await writer.WriteStartElementAsync(default, "DeviceTelemetry", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc/>
  public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

  /// <inheritdoc/>
  public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // The prefix and namespace are left at default, and the elements follow the same order as the
    // JSON output.
    await writer.WriteGuidToElementAsync("id", default, default, Id).ConfigureAwait(false);
    await writer.WriteGuidToElementAsync("pk", default, default, DeviceId).ConfigureAwait(false);
    await writer.WriteEnumToElementAsync("t", default, default, TelemetryType).ConfigureAwait(false);
    await writer.WriteInt64ToElementAsync("ts", default, default, UnixTimeMilliseconds).ConfigureAwait(false);
  }

  /// <inheritdoc/>
  public override string ToString()
  {
    var builder = new StringBuilder();
    // The type name is a fixed literal, so a subclass that doesn't override ToString prints
    // "DeviceTelemetry".
    builder.Append("DeviceTelemetry");
    builder.Append(" { ");

    // PrintMembers returns true after appending the members, so a space comes before the brace. An
    // example result is "DeviceTelemetry { Id = …, DeviceId = …, TelemetryType = Complete,
    // UnixTimeMilliseconds = 1000 }".
    if (PrintMembers(builder))
    {
      builder.Append(' ');
    }

    builder.Append('}');

    return builder.ToString();
  }

  /// <inheritdoc/>
  protected virtual bool PrintMembers(StringBuilder builder)
  {
    builder.Append(nameof(Id));
    builder.Append(" = ");
    builder.Append(Id.ToString());
    builder.Append(", ");

    builder.Append(nameof(DeviceId));
    builder.Append(" = ");
    builder.Append(DeviceId.ToString());
    builder.Append(", ");

    builder.Append(nameof(TelemetryType));
    builder.Append(" = ");
    builder.Append(TelemetryType.ToString());
    builder.Append(", ");

    builder.Append(nameof(UnixTimeMilliseconds));
    builder.Append(" = ");
    // The last member has no trailing ", ", so an override that appends more members must add its
    // own separator first.
    builder.Append(UnixTimeMilliseconds.ToString());

    return true;
  }
}
