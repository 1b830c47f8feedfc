using System.Xml;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

/// <summary>
/// Request message to retrieve weather data.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetWeatherDataRequestMessage")]
public sealed record GetWeatherDataRequestMessage : GrainRequestMessage<IGetWeatherDataRequest>, IGetWeatherDataRequestMessage
{
    /// <summary>
    /// Initializes a new instance of the<see cref="GetWeatherDataRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation">The correlation message.</param>
    /// <param name="actorId">The actor ID.</param>
    /// <param name="request">The request.</param>
    /// <param name="source">The source.</param>
    public GetWeatherDataRequestMessage(IMessage correlation, Guid actorId, IGetWeatherDataRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }
    
    /// <summary>
    /// Internal deserialization constructor.
    /// </summary>
    /// <param name="json">The parsed JSON element containing request data.</param>
    internal GetWeatherDataRequestMessage(JsonElement json) :
        base(json.GetGetWeatherDataRequest("request"), json)
    {
    }

    /// <summary>
    /// Internal deserialization constructor.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the request message.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal GetWeatherDataRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement.GetGetWeatherDataRequestFromElement("request", "", nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr)
    {
    }

    /// <summary>
    /// Writes out to the Utf8JsonWriter.
    /// </summary>
    /// <param name="writer">The Utf8JsonWriter.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // All fields live in the base message, so nothing is added after it; any new field on this
        // message would have to be written here after the base call.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name has to stay in line with the XmlType TypeName so that readers can match
        // XML this writes.
        await writer.WriteStartElementAsync(null, "GetWeatherDataRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes come first because an XmlWriter cannot add them after child content has
        // started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The serializable type string.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Weather/WeatherProvider/Requests/GetWeatherData";

    /// <summary>
    /// Creates a notification message from this request message and response message.
    /// </summary>
    /// <param name="response">The response to include in the notification.</param>
    /// <param name="targetActorId">The target ActorId</param>
    /// <returns>The notification message.</returns>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Each request message produces its own notification type, pairing this request with its
        // response for the target actor.
        return new GetWeatherDataNotificationMessage(this, response, targetActorId);
    }
}
