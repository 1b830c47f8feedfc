/*
 * Builds and serializes the message that carries a device removal request to an actor. The
 * RequestMessage base handles the fields shared by all messages. This type supplies the nested
 * request, its XML element name and the "_t" string.
 */
using System;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

/// <summary>
/// Request message wrapping a removal request; answering it produces a
/// RemoveSelmelixDeviceNotificationMessage through ToNotification.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveSelmelixDeviceRequestMessage")]
public sealed record RemoveSelmelixDeviceRequestMessage : RequestMessage<IRemoveSelmelixDeviceRequest>, IRemoveSelmelixDeviceRequestMessage
{
    public RemoveSelmelixDeviceRequestMessage(
        IMessage correlation,
        Guid actorId,
        IRemoveSelmelixDeviceRequest request,
        RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Reads the nested request from the "request" property first. It then hands that request and
    /// the whole JSON object to the base constructor.
    /// </summary>
    internal RemoveSelmelixDeviceRequestMessage(JsonElement json)
        : base(json.GetRemoveSelmelixDeviceRequest("request"), json)
    {
    }

    internal RemoveSelmelixDeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetRemoveSelmelixDeviceRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Calls only the base, so the JSON output is exactly what RequestMessage writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name comes from here. The attributes and child elements come from the
        // WriteXml methods, which are inherited from RequestMessage because this record does not
        // declare them.
        await writer.WriteStartElementAsync(null, "RemoveSelmelixDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed string written under "_t" in both formats. Every instance reports the same value.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice";

    /// <summary>
    /// Joins this request with the response and the target actor id to build the notification for a
    /// removal.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new RemoveSelmelixDeviceNotificationMessage(this, response, targetActorId);
    }
}
