using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

#pragma warning disable CS0108 // hide inherited member warning
/// <summary>
/// A request to signal the HES that the PEV forecast has been updated.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ForecastUpdateNotificationRequest")]
public sealed record ForecastUpdateNotificationRequest : IForecastUpdateNotificationRequest, IGraphSerializable
{
    /// <summary>
    /// Simple scalar, which provides the timestamp the app's DiscoveryMone.Forecast was fulfilled by Discovery.
    /// The value doesn't have to be an exact match with the forecast start time as identified in DiscoveryState.
    /// It only needs to be the first value greater than or equal to. In this way, the actor can send the value rounded
    /// down from UTC (per IEEE 2030.5) to the nearest hour value.
    /// </summary>
    [JsonPropertyName("timestamp")]
    [XmlElement("timestamp")]
    public DateTimeOffset Timestamp { get; init; }

#pragma warning restore CS0108
    /// <summary>
    /// Initializes a new instance of the <see cref="ForecastUpdateNotificationRequest" /> class.
    /// </summary>
    /// <param name="timestamp">
    /// Simple scalar, which provides the timestamp the app's DiscoveryMone.Forecast was fulfilled by Discovery.
    /// The value doesn't have to be an exact match with the forecast start time as identified in DiscoveryState.
    /// It only needs to be the first value greater than or equal to. In this way, the actor can send the value rounded
    /// down from UTC (per IEEE 2030.5) to the nearest hour value.
    /// </param>
    public ForecastUpdateNotificationRequest(DateTimeOffset timestamp)
    {
        // Stored as given, with its offset preserved. Any rounding to the hour, as described in
        // the property summary, is left to the caller and is not applied here.
        Timestamp = timestamp;
    }

    /// <summary>
    /// Reads the object written by ToJson. The timestamp property name must match the
    /// JsonPropertyName attribute.
    /// </summary>
    internal ForecastUpdateNotificationRequest(JsonElement json)
    {
        // Parsed as a DateTimeOffset, so the offset carried in the text is kept rather than
        // converted to local time.
        Timestamp = json.GetDateTimeOffset("timestamp");
    }

    /// <summary>
    /// The public extension methods default the prefix to "ns" and use the element's default
    /// namespace manager before calling this constructor.
    /// </summary>
    internal ForecastUpdateNotificationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The prefix is resolved through nsmgr, so it must map to the namespace the timestamp
        // element was written in, which is the 2030.5 default namespace set by ToXmlAsync.
        Timestamp = xmlElement.GetDateTimeOffsetFromElement("timestamp", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// used by serialization to serialize this ForecastUpdateNotificationRequest into a JSON data stream
    /// </summary>
    /// <param name="writer"></param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // As with the other record, only the property is written. The caller opens and closes the
        // surrounding JSON object.
        writer.WriteDateTimeOffset("timestamp", Timestamp);
    }

    /// <summary>
    /// used by serialization to serialize this ForecastUpdateNotificationRequest into an xml element stream
    /// </summary>
    /// <param name="writer"></param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Setting the 2030.5 namespace with a null prefix makes it the default namespace here, so
        // the timestamp child written with a null namespace falls inside it.
        await writer.WriteStartElementAsync(null, "ForecastUpdateNotificationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes must come before child elements while the start tag is open. This record has
        // none, but the order is kept.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Writes the single timestamp child element inside the open start tag.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        // Leaves the writer at the depth it was given, so sibling records can follow.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// used by serialization to serialize all xml attributes of ForecastUpdateNotificationRequest into an xml element stream
    /// </summary>
    /// <param name="writer"></param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This record has no attributes, so the method completes immediately without writing
        // anything.
        return ValueTask.CompletedTask;
    }
    
    /// <summary>
    /// used by serialization to serialize all xml elements of ForecastUpdateNotificationRequest into an xml element stream
    /// </summary>
    /// <param name="writer"></param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The timestamp is written with a null prefix and a null namespace, so it inherits the
        // default namespace of the enclosing element. It must therefore be called between
        // ToXmlAsync's start and end calls.
        await writer.WriteDateTimeOffsetToElementAsync("timestamp",  null, null, Timestamp).ConfigureAwait(false);
    }
}

/// <summary>
/// extensions to help json serialization happen more smoothly
/// </summary>
public static class ForecastUpdateNotificationRequestJsonSerializer
{
    /// <summary>
    /// This gets an ForecastUpdateNotificationRequest from a JSON element
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationRequest GetForecastUpdateNotificationRequest(this JsonElement element) => new ForecastUpdateNotificationRequest(element);

    /// <summary>
    /// This gets ForecastUpdateNotificationRequest from a property within this json element.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationRequest GetForecastUpdateNotificationRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetForecastUpdateNotificationRequest);

    /// <summary>
    /// This tries to get a ForecastUpdateNotificationRequest from a property within this json element.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastUpdateNotificationRequest? TryGetForecastUpdateNotificationRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetForecastUpdateNotificationRequest);

    /// <summary>
    /// This gets an array of ForecastUpdateNotificationRequest from a JSON element
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastUpdateNotificationRequest> GetForecastUpdateNotificationRequestArray(this JsonElement element) => element.GetObjectArray(GetForecastUpdateNotificationRequest);

    /// <summary>
    /// This gets an array of ForecastUpdateNotificationRequest from a property within this json element.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastUpdateNotificationRequest> GetForecastUpdateNotificationRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetForecastUpdateNotificationRequest);

    /// <summary>
    /// This tries to get an array of ForecastUpdateNotificationRequest from a property within this json element.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastUpdateNotificationRequest>? TryGetForecastUpdateNotificationRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetForecastUpdateNotificationRequest);
}
