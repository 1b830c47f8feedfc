/*
 * A sealed record for the notification that follows a time-series request. The public constructor
 * accepts only an ITimeSeriesRequestMessage, so this type cannot be paired with other kinds of
 * requests. State, JSON output and both parsing paths come from NotificationMessage. The record
 * adds its XML element name and a fixed request-type tag.
 */
using System;
using System.Threading.Tasks;

using System.Xml;

using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

[XmlType (TypeName = "TimeSeriesNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TimeSeriesNotificationMessage
    : NotificationMessage
{
    /// <summary>
    /// Ties record equality to this exact type, so notifications for other request types never
    /// compare equal.
    /// </summary>
    protected sealed override Type EqualityContract   => typeof (TimeSeriesNotificationMessage);

    public TimeSeriesNotificationMessage (ITimeSeriesRequestMessage request, IResponseMessage response, Guid targetActorId) : base (request, response, targetActorId)
    {
    }

    internal TimeSeriesNotificationMessage (JsonElement json) : base (json)
    {
    }

    internal TimeSeriesNotificationMessage (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base (xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson (Utf8JsonWriter writer)
    {
        base.ToJson (writer);
    }

    public override async ValueTask ToXmlAsync (XmlWriter writer)
    {
        await writer.WriteStartElementAsync (prefix: null, "TimeSeriesNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        // Attributes are written before child elements, because an XmlWriter rejects attributes
        // after element content.
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    /// <summary>
    /// A constant tag naming the request kind, serialized as "_rt" in both JSON and XML.
    /// </summary>
    [JsonPropertyName ("_rt")]
    [XmlElement ("_rt")]
    public override string? RequestType => "Actors/Requests/TimeSeries";
}
