/*
 * Wraps a reset request message and its response, addressed to a target actor, as a notification
 * record. All data handling lives in NotificationMessage; this type adds only its XML element
 * name, a fixed request type string, and record equality and printing.
 */
using Torrinix.Messaging;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[Serializable]
[XmlType(TypeName = "ResetWeatherStationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ResetWeatherStationNotificationMessage : NotificationMessage
{
    public ResetWeatherStationNotificationMessage(IResetWeatherStationRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    { }

    internal ResetWeatherStationNotificationMessage(JsonElement json)
        : base(json)
    { }

    internal ResetWeatherStationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) {}

    public override void ToJson(Utf8JsonWriter writer)
    {
        // The record has no fields of its own, so its JSON is exactly the base output.
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ResetWeatherStationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Weather/WeatherStation/Requests/ResetWeatherStation";

    /// <summary>
    /// Record equality compares EqualityContract, so this notification is not equal to a base
    /// NotificationMessage or to another derived type holding the same data.
    /// </summary>
    protected override Type EqualityContract => typeof(ResetWeatherStationNotificationMessage);

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ResetWeatherStationNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
}
