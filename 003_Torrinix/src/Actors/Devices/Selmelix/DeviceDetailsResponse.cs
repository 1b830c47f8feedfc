/*
 * Holds one device's details snapshot and converts it to and from JSON and XML. An instance comes
 * from the public constructor or from one of the two internal constructors, which read a
 * JsonElement or an XmlElement field by field. ToJson and ToXmlAsync write the same twelve fields
 * back out under the same names. The four required fields (boot date, heartbeat date, serial
 * number, status) are read with Get readers and written with plain Write calls. The other eight
 * are nullable, read with Try readers and written with Safe writers. Every property is init-only,
 * so a changed copy is made with a with expression rather than by assignment.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// The namespace here is the same literal that ToXmlAsync writes on the root element, so a change
/// to one has to be made in both or XmlSerializer and the hand-written writer will put the element
/// in different namespaces.
/// </summary>
[XmlType(TypeName = "DeviceDetailsResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record DeviceDetailsResponse : IDeviceDetailsResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// The four required values come first and the rest default to null, so a minimal instance
    /// needs only the two dates, the serial number and the status; values are stored as given, with
    /// no null or range checks.
    /// </summary>
    public DeviceDetailsResponse(long lastBootDate, long lastHeartbeatDate, string serialNumber, ISelmelixDeviceStatus status, string? address = null, IFirmwareDefinition? firmware = null, long? firmwareUpdateDate = null, string? firmwareVersion = null, ITransactionEventMeterData? latestAcMeterValue = null, ITransactionEventMeterData? latestDcMeterValue = null, DeviceModel? model = null, string? timeZone = null)
    {
        Address = address;
        Firmware = firmware;
        FirmwareUpdateDate = firmwareUpdateDate;
        FirmwareVersion = firmwareVersion;
        LastBootDate = lastBootDate;
        LastHeartbeatDate = lastHeartbeatDate;
        LatestAcMeterValue = latestAcMeterValue;
        LatestDcMeterValue = latestDcMeterValue;
        Model = model;
        SerialNumber = serialNumber;
        Status = status;
        TimeZone = timeZone;
    }

    /// <summary>
    /// Reads a JSON object whose property names match the JsonPropertyName attributes below. The
    /// required members use Get readers, which decide what happens on an absent or wrong-typed
    /// property. The optional members use Try readers, whose result is stored unchanged in the
    /// nullable properties.
    /// </summary>
    internal DeviceDetailsResponse(JsonElement json)
    {
        Address = json.TryGetString("address");
        Firmware = json.TryGetFirmwareDefinition("firmware");
        FirmwareUpdateDate = json.TryGetInt64("firmwareUpdateDate");
        FirmwareVersion = json.TryGetString("firmwareVersion");
        LastBootDate = json.GetInt64("lastBootDate");
        LastHeartbeatDate = json.GetInt64("lastHeartbeatDate");
        LatestAcMeterValue = json.TryGetTransactionEventMeterData("latestAcMeterValue");
        LatestDcMeterValue = json.TryGetTransactionEventMeterData("latestDcMeterValue");
        Model = json.TryGetDeviceModel("model");
        SerialNumber = json.GetString("serialNumber");
        // Status is parsed as a nested object through its own reader rather than as a scalar, and
        // its required Get form means there is no null fallback here.
        Status = json.GetSelmelixDeviceStatus("status");
        TimeZone = json.TryGetString("timeZone");
    }

    /// <summary>
    /// Reads one child element per field from xmlElement, with defaultPrefix and nsmgr passed
    /// through to the element readers so that child names are looked up under a namespace prefix.
    /// </summary>
    internal DeviceDetailsResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Address = xmlElement.TryGetStringFromElement("address", defaultPrefix, nsmgr);
        Firmware = xmlElement.TryGetFirmwareDefinitionFromElement("firmware", "", nsmgr);
        FirmwareUpdateDate = xmlElement.TryGetInt64FromElement("firmwareUpdateDate", defaultPrefix, nsmgr);
        FirmwareVersion = xmlElement.TryGetStringFromElement("firmwareVersion", defaultPrefix, nsmgr);
        LastBootDate = xmlElement.GetInt64FromElement("lastBootDate", defaultPrefix, nsmgr);
        LastHeartbeatDate = xmlElement.GetInt64FromElement("lastHeartbeatDate", defaultPrefix, nsmgr);
        LatestAcMeterValue = xmlElement.TryGetTransactionEventMeterDataFromElement("latestAcMeterValue", "", nsmgr);
        LatestDcMeterValue = xmlElement.TryGetTransactionEventMeterDataFromElement("latestDcMeterValue", "", nsmgr);
        Model = xmlElement.TryGetDeviceModelFromElement("model", "", nsmgr);
        SerialNumber = xmlElement.GetStringFromElement("serialNumber", defaultPrefix, nsmgr);
        Status = xmlElement.GetSelmelixDeviceStatusFromElement("status", "", nsmgr);
        TimeZone = xmlElement.TryGetStringFromElement("timeZone", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only name/value pairs, not the enclosing braces. The caller must already have called
    /// WriteStartObject on the writer and must close the object afterwards. Null handling for the
    /// eight nullable members is left to the Safe writers, while the four required members are
    /// written unconditionally.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("address", Address);
        writer.SafeWriteObject("firmware", Firmware);
        writer.SafeWriteInt64("firmwareUpdateDate", FirmwareUpdateDate);
        writer.SafeWriteString("firmwareVersion", FirmwareVersion);
        writer.WriteInt64("lastBootDate", LastBootDate);
        writer.WriteInt64("lastHeartbeatDate", LastHeartbeatDate);
        writer.SafeWriteObject("latestAcMeterValue", LatestAcMeterValue);
        writer.SafeWriteObject("latestDcMeterValue", LatestDcMeterValue);
        // Model is an enum, so it goes through the string-enum writer rather than an object or
        // number writer.
        writer.SafeWriteStringEnum("model", Model);
        writer.WriteString("serialNumber", SerialNumber);
        // Plain WriteObject, matching the non-nullable Status property; the nested status object
        // writes its own members.
        writer.WriteObject("status", Status);
        writer.SafeWriteString("timeZone", TimeZone);
    }

    /// <summary>
    /// The attribute step must run right after the start element and before any child content,
    /// because XmlWriter only accepts attributes while the start tag is still open. This is why the
    /// three calls keep this order.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "DeviceDetailsResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes nothing, since every field of this type is serialized as a child element.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    /// <summary>
    /// Writes the children in property declaration order, with prefix and namespace passed as
    /// default!, so namespace handling for children is left to the helpers and the writer's current
    /// scope. Calling this outside ToXmlAsync requires the enclosing element to be open already.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("address", default!, default!, Address).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("firmware", default!, default!, Firmware).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("firmwareUpdateDate", default!, default!, FirmwareUpdateDate).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("firmwareVersion", default!, default!, FirmwareVersion).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("lastBootDate", default!, default!, LastBootDate).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("lastHeartbeatDate", default!, default!, LastHeartbeatDate).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("latestAcMeterValue", default!, default!, LatestAcMeterValue).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("latestDcMeterValue", default!, default!, LatestDcMeterValue).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("model", default!, default!, Model).ConfigureAwait(false);
        // SerialNumber and Status are required, so they use the non-Safe writers, as do the two
        // date fields above.
        await writer.WriteStringToElementAsync("serialNumber", default!, default!, SerialNumber).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("status", default!, default!, Status).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("timeZone", default!, default!, TimeZone).ConfigureAwait(false);
    }

    /// <summary>
    /// &lt;para&gt;Device WAN IPv4 address&lt;/para&gt;
    /// &lt;para&gt;Not all devices have WAN IP reporting capability&lt;/para&gt;
    /// </summary>
    [JsonPropertyName("address")]
    [XmlElement("address")]
    public string? Address { get; init; }

    /// <summary>
    /// Firmware pair with version and url
    /// </summary>
    [JsonPropertyName("firmware")]
    [XmlElement("firmware")]
    public IFirmwareDefinition? Firmware { get; init; }

    /// <summary>
    /// &lt;para&gt;Timestamp referring when the firmware was last updated on the device&lt;/para&gt;
    /// &lt;para&gt;Examples: `1665503899`&lt;/para&gt;
    /// </summary>
    [JsonPropertyName("firmwareUpdateDate")]
    [XmlElement("firmwareUpdateDate")]
    public long? FirmwareUpdateDate { get; init; }

    /// <summary>
    /// &lt;para&gt;Firmware version running on device&lt;/para&gt;
    /// &lt;para&gt;Examples: `"5.2.1.10"`&lt;/para&gt;
    /// </summary>
    [JsonPropertyName("firmwareVersion")]
    [XmlElement("firmwareVersion")]
    public string? FirmwareVersion { get; init; }

    /// <summary>
    /// &lt;para&gt;Timestamp indicating a boot time of the device&lt;/para&gt;
    /// &lt;para&gt;Examples: `1665503943`&lt;/para&gt;
    /// </summary>
    [JsonPropertyName("lastBootDate")]
    [XmlElement("lastBootDate")]
    public long LastBootDate { get; init; }

    /// <summary>
    /// &lt;para&gt;Timestamp indicating time a device last sent a heartbeat&lt;/para&gt;
    /// &lt;para&gt;Examples: `1665504118`&lt;/para&gt;
    /// </summary>
    [JsonPropertyName("lastHeartbeatDate")]
    [XmlElement("lastHeartbeatDate")]
    public long LastHeartbeatDate { get; init; }

    /// <summary>
    /// Latest AC meter reading
    /// </summary>
    [JsonPropertyName("latestAcMeterValue")]
    [XmlElement("latestAcMeterValue")]
    public ITransactionEventMeterData? LatestAcMeterValue { get; init; }

    /// <summary>
    /// Latest DC meter reading
    /// </summary>
    [JsonPropertyName("latestDcMeterValue")]
    [XmlElement("latestDcMeterValue")]
    public ITransactionEventMeterData? LatestDcMeterValue { get; init; }

    /// <summary>
    /// Device Model
    /// Model
    /// </summary>
    [JsonPropertyName("model")]
    [XmlElement("model")]
    public DeviceModel? Model { get; init; }

    /// <summary>
    /// &lt;para&gt;unique device serial number&lt;/para&gt;
    /// &lt;para&gt;Examples: `"2201000504"`&lt;/para&gt;
    /// </summary>
    [JsonPropertyName("serialNumber")]
    [XmlElement("serialNumber")]
    public string SerialNumber { get; init; }

    /// <summary>
    /// Returns the current status snapshot of the DCB.
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public ISelmelixDeviceStatus Status { get; init; }

    /// <summary>
    /// &lt;para&gt;Returns the time zone ID for the native timezone of the device.&lt;/para&gt;
    /// &lt;para&gt;Refer to Microsoft_Windows_Time_Zone_IDs and SetTimeZoneByKeyName.exe.&lt;/para&gt;
    /// &lt;para&gt;Examples: `"US Mountain Standard Time"`&lt;/para&gt;
    /// </summary>
    [JsonPropertyName("timeZone")]
    [XmlElement("timeZone")]
    public string? TimeZone { get; init; }
}
