using System;
using System.Collections.Immutable;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Responses from the CSMS to a BootNotification request.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "BootResponse")]
public sealed record BootResponse : IBootResponse
{
    /// <summary>
    /// Fields are set only through init accessors, so a BootResponse does not change after it is
    /// built.
    /// </summary>
    private System.DateTimeOffset currentTime;
    
    /// <summary>
    /// Current time of the CSMS, as ISO 8601 timestamp.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("currentTime")]
    [System.Xml.Serialization.XmlElementAttribute("currentTime")]
    public System.DateTimeOffset CurrentTime
    {
        get => currentTime;
        init => currentTime = value;
    }
    
    /// <summary>
    /// Interval is counted in seconds; for example, 300 means the next BootNotification follows
    /// five minutes later.
    /// </summary>
    private long interval;
    
    /// <summary>
    /// The interval in seconds that the client should wait before sending the next BootNotification request.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("interval")]
    [System.Xml.Serialization.XmlElementAttribute("interval")]
    public long Interval
    {
        get => interval;
        init => interval = value;
    }
    
    private Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RegistrationStatus status;
    
    /// <summary>
    /// Result of the registration request.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("status")]
    [System.Xml.Serialization.XmlElementAttribute("status")]
    public Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RegistrationStatus Status
    {
        get => status;
        init => status = value;
    }

    /// <param name="currentTime">
    /// Current time of the CSMS, as ISO 8601 timestamp.
    /// </param>
    /// <param name="interval">
    /// The interval in seconds that the client should wait before sending the next BootNotification request.
    /// </param>
    /// <param name="status">
    /// Result of the registration request.
    /// </param>
    public BootResponse(System.DateTimeOffset currentTime, long interval, Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.RegistrationStatus status)
    {
        CurrentTime = currentTime;
        Interval = interval;
        Status = status;
    }

    internal BootResponse(JsonElement json)
    {
        CurrentTime = json.GetDateTimeOffset("currentTime");
        Interval = json.GetInt64("interval");
        // Status is read as a string enum, matching WriteStringEnum in ToJson, so the JSON carries
        // the name and not a number.
        Status = json.GetRegistrationStatus("status");
    }
    
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteDateTimeOffset("currentTime", CurrentTime);
        writer.WriteInt64("interval", Interval);
        writer.WriteStringEnum("status", Status);
    }

    /// <summary>
    /// Will parse a XML portion of the payload
    /// </summary>
    internal BootResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // CurrentTime, Interval and status all use the caller's prefix, so these lookups resolve
        // names the same way.
        CurrentTime = xmlElement.GetDateTimeOffsetFromElement("currentTime", defaultPrefix, nsmgr);
        Interval = xmlElement.GetInt64FromElement("interval", defaultPrefix, nsmgr);
        Status = xmlElement.GetRegistrationStatusFromElement("status", defaultPrefix, nsmgr);
    }
    
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace written here must match the XmlType attribute on this
        // record.
        await writer.WriteStartElementAsync(null, "BootResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// No attributes belong to this message, so this step finishes at once and keeps the shared
    /// write order.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteDateTimeOffsetToElementAsync("currentTime", null, null, CurrentTime).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("interval", null, null, Interval).ConfigureAwait(false);
        // Status is written as its name, which the string enum readers expect when the XML is read
        // back.
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
    }
}
