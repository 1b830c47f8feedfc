using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Graph;
using Torrinix.Messaging;
using Text.Json;

/// <summary>
/// DeviceTelemetryNotificationMessage - A serializable record notifying the outcome of a DeviceTelemetry request.
/// Provides JSON and XML serialization/deserialization capabilities.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DeviceTelemetryNotificationMessage")]
public sealed record DeviceTelemetryNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Keeps notification equality limited to this exact record type.
    /// </summary>
    protected override Type EqualityContract => typeof(DeviceTelemetryNotificationMessage);

    /// <summary>
    /// Constructor for public use, from a request and its response
    /// </summary>   
    public DeviceTelemetryNotificationMessage(IDeviceTelemetryRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base((IRequestMessage) request, response, targetActorId)
    {
    }

    /// <summary>
    /// Internal constructor for JSON/XML deserialization
    /// </summary>
    /// <param name="json">The JSON element containing the serialized message data</param>
    internal DeviceTelemetryNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    internal DeviceTelemetryNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <summary>
    /// Root name must match the XmlType name above for the XML to round-trip.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Write the root element
        await writer.WriteStartElementAsync(null, "DeviceTelemetryNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes come first because child elements close the start tag.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Override RequestType to return the specific request type for DeviceTelemetryNotificationMessage
    /// </summary>
    [JsonPropertyName("_rt")] // JSON request type discriminator
    [XmlElement("_rt")] // XML request type discriminator
    public override string RequestType => "Actors/Devices/Selmelix/Requests/DeviceTelemetry";

    /// <summary>
    /// Follows the record ToString format with the concrete type name.
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("DeviceTelemetryNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// Same instance short-circuits; otherwise base equality, consistent with GetHashCode.
    /// </summary>
    public bool Equals(DeviceTelemetryNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}
