using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>A request to update the firmware of a device.</summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateFirmwareRequest")]
public sealed record UpdateFirmwareRequest : IUpdateFirmwareRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
  /// <summary>Initializes an instance of an <see cref="UpdateFirmwareRequest"/>.</summary>
  public UpdateFirmwareRequest(IFirmware firmware, long requestId, long? retries = default, long? retryInterval = default)
  {
    // Firmware and RequestId are required. A null Retries or RetryInterval means the value was not
    // given.
    this.Firmware = firmware;
    RequestId = requestId;
    Retries = retries;
    RetryInterval = retryInterval;
  }

  /// <summary>Initializes an instance of an <see cref="UpdateFirmwareRequest"/>.</summary>
  internal UpdateFirmwareRequest(JsonElement json)
  {
    // The Get readers are used for the required members and the TryGet readers for the optional
    // ones, so a missing retries or retryInterval reads as null. Keep these property names equal
    // to the JsonPropertyName values and to the names in ToJson.
    this.Firmware = json.GetFirmware("firmware");
    RequestId = json.GetInt64("requestId");
    Retries = json.TryGetInt64("retries");
    RetryInterval = json.TryGetInt64("retryInterval");
  }

  /// <summary>Initializes an instance of an <see cref="UpdateFirmwareRequest"/>.</summary>
  internal UpdateFirmwareRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    this.Firmware = xmlElement.GetFirmwareFromElement("firmware", "", nsmgr);
    // defaultPrefix must be bound in nsmgr to the namespace the child elements use, or the lookups
    // will not match.
    RequestId = xmlElement.GetInt64FromElement("requestId", defaultPrefix, nsmgr);
    Retries = xmlElement.TryGetInt64FromElement("retries", defaultPrefix, nsmgr);
    RetryInterval = xmlElement.TryGetInt64FromElement("retryInterval", defaultPrefix, nsmgr);
  }

  /// <summary>Gets the firmware to install.</summary>
  [JsonPropertyName("firmware")]
  [XmlElement("firmware")]
  public IFirmware Firmware { get; init; }

  /// <summary>Gets the id of the request.</summary>
  [JsonPropertyName("requestId")]
  [XmlElement("requestId")]
  public long RequestId { get; init; }

  /// <summary>Gets the number of retries.</summary>
  [JsonPropertyName("retries")]
  [XmlElement("retries")]
  public long? Retries { get; init; }

  /// <summary>Gets the interval between retries.</summary>
  [JsonPropertyName("retryInterval")]
  [XmlElement("retryInterval")]
  public long? RetryInterval { get; init; }

  /// <summary>Encodes the message to the specified <paramref name="writer"/>.</summary>
  /// <param name="writer">The stream writer.</param>
  public void ToJson(Utf8JsonWriter writer)
  {
    // Properties are written in the same order as the XML elements and under the names the
    // JsonElement constructor reads back.
    writer.WriteObject("firmware", this.Firmware);
    writer.WriteInt64("requestId", RequestId);
    writer.SafeWriteInt64("retries", Retries);
    writer.SafeWriteInt64("retryInterval", RetryInterval);
  }

  /// <summary>Asynchronously encodes the message to the specified <paramref name="writer"/>.</summary>
  /// <param name="writer">The xml writer.</param>
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The null prefix with the 2030.5 namespace makes this a default-namespace element that
    // matches the XmlType declaration on the record. The child elements below are written with
    // null namespace, so they take that default namespace.
    await writer.WriteStartElementAsync(null, "UpdateFirmwareRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes must be written before any child element, because XmlWriter cannot add attributes
    // once content has started. Keep this call ahead of WriteXmlElementsAsync.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>Asynchronously encodes the attributes of the message to the specified <paramref name="writer"/>.</summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

  /// <summary>Asynchronously encodes the elements of the message to the specified <paramref name="writer"/>.</summary>
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // These element names and this order must match the names the XmlElement constructor reads, or
    // a round trip loses values.
    await writer.WriteObjectToElementAsync("firmware", null, null, this.Firmware).ConfigureAwait(false);
    await writer.WriteInt64ToElementAsync("requestId", null, null, RequestId).ConfigureAwait(false);
    await writer.SafeWriteInt64ToElementAsync("retries", null, null, Retries).ConfigureAwait(false);
    await writer.SafeWriteInt64ToElementAsync("retryInterval", null, null, RetryInterval).ConfigureAwait(false);
  }
}
