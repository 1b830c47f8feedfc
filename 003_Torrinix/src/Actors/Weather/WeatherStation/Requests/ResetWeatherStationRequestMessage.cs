/*
 * Carries a reset request together with a correlation message, an actor Guid and an optional
 * source. It builds on GrainRequestMessage, which holds those shared parts. The JSON and XML
 * constructors first parse the nested "request" element, then pass it along with the whole element
 * to the base. ToNotification pairs a handled request with its response as a
 * ResetWeatherStationNotificationMessage. The two static classes expose parsing as extension
 * methods.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[Serializable]
[XmlType(TypeName = "ResetWeatherStationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ResetWeatherStationRequestMessage : GrainRequestMessage<IResetWeatherStationRequest>, IResetWeatherStationRequestMessage
{
    /// <summary>
    /// source defaults to null when the caller has none; all arguments go to the base unchanged.
    /// </summary>
    public ResetWeatherStationRequestMessage(IMessage correlation, Guid actorId, IResetWeatherStationRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source) 
    { }

    internal ResetWeatherStationRequestMessage(JsonElement json)
        : base(json.GetResetWeatherStationRequest("request"), json)
    { }

    internal ResetWeatherStationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetResetWeatherStationRequestFromElement("request", string.Empty, nsmgr), xmlElement, defaultPrefix, nsmgr)
    { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        // Adds nothing to the base JSON output.
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // XmlWriter requires attributes to follow the start element before any child content, so
        // the calls keep this order; both writers are inherited from the base.
        await writer.WriteStartElementAsync(null, "ResetWeatherStationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Weather/WeatherStation/Requests/ResetWeatherStation";

    /// <summary>
    /// Keeps record equality type-exact, so two messages with equal data but different derived
    /// types compare unequal.
    /// </summary>
    protected override Type EqualityContract => typeof(ResetWeatherStationRequestMessage);

    /// <summary>
    /// Called with the response and the actor to notify; the result keeps this message as its
    /// request, which the notification constructor accepts because this type implements
    /// IResetWeatherStationRequestMessage.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => 
        new ResetWeatherStationNotificationMessage(this, response, targetActorId);
    
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ResetWeatherStationRequestMessage");
        builder.Append(" { ");
        // PrintMembers is the base's, so the member text matches the base record, and a space is
        // added before '}' whenever it reports having printed something.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
}

public static class ResetWeatherStationRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequestMessage GetResetWeatherStationRequestMessage(this JsonElement element) => new (element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequestMessage GetResetWeatherStationRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetResetWeatherStationRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequestMessage? TryGetResetWeatherStationRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetResetWeatherStationRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequestMessage> GetResetWeatherStationRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetResetWeatherStationRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequestMessage> GetResetWeatherStationRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetResetWeatherStationRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequestMessage>? TryGetResetWeatherStationRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetResetWeatherStationRequestMessage);
}

public static class ResetWeatherStationRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequestMessage GetResetWeatherStationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequestMessage GetResetWeatherStationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetWeatherStationRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetWeatherStationRequestMessage? TryGetResetWeatherStationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetWeatherStationRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequestMessage> GetResetWeatherStationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetWeatherStationRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetWeatherStationRequestMessage>? TryGetResetWeatherStationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetWeatherStationRequestMessageFromElement);
}
