using System;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.Immutable;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents the request to post a SELMELIX load forecast.
/// </summary>
[XmlType("SelmelixLoadForecastResultRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixLoadForecastResultRequest : ISelmelixLoadForecastResultRequest
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixLoadForecastResultRequest"/> class.
    /// </summary>
    /// <param name="forecast">A list of forecasts, starting at the first forecast and ordered in time.</param>
    /// <param name="timestamp">The epoch value that indicates the time of the forecast point query.</param>
    public SelmelixLoadForecastResultRequest(
        IEnumerable<ILoadForecastPoint> forecast,
        long timestamp)
    {
        // Copies the caller's sequence into an immutable array, so later changes to the source do
        // not alter this request.
        Forecast = forecast.ToImmutableArray();
        Timestamp = timestamp;
    }

    /// <summary>
    /// Both properties are read with non-try getters, so "forecast" and "timestamp" are required in
    /// the JSON.
    /// </summary>
    internal SelmelixLoadForecastResultRequest(JsonElement json)
    {
        Forecast = json.GetLoadForecastPointArray("forecast");
        Timestamp = json.GetInt64("timestamp");
    }

    internal SelmelixLoadForecastResultRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The forecast points and the timestamp below are both looked up with defaultPrefix, so
        // the two elements are resolved the same way.
        Forecast = xmlElement.GetLoadForecastPointArrayFromElement("forecast", defaultPrefix, nsmgr);
        Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr);
    }

    /// <inheritdoc/>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes "forecast" before "timestamp", the same order used by the XML writer below.
        writer.WriteObjectArray("forecast", Forecast);
        writer.WriteInt64("timestamp", Timestamp);
    }

    /// <inheritdoc/>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Uses the IEEE 2030.5 namespace from the XmlType attribute, so the root element agrees
        // with the declared type.
        await writer.WriteStartElementAsync(default, "SelmelixLoadForecastResultRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element, so this call must stay ahead of
        // the element writer.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The type has no XML attributes; returning a default ValueTask completes at once without
        // allocating.
        return default;
    }

    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The element order here, forecast then timestamp, sets the order of the child elements in
        // the output.
        await writer.WriteObjectArrayToElementAsync("forecast", default, default, Forecast).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("timestamp", default, default, Timestamp).ConfigureAwait(false);
    }

    /// <summary>
    /// A list of forecasts, starting at the first forecast and ordered in time.
    /// </summary>
    [JsonPropertyName("forecast")]
    [XmlElement("forecast")]
    public IReadOnlyList<ILoadForecastPoint> Forecast { get; init; }

    /// <summary>
    /// The epoch value that indicates the time of the forecast point query.
    /// </summary>
    [JsonPropertyName("timestamp")]
    [XmlElement("timestamp")]
    public long Timestamp { get; init; }

    /// <inheritdoc/>
    public bool Equals(SelmelixLoadForecastResultRequest? other)
    {
        // Compares forecasts item by item in sequence order, because the record's generated
        // equality would only compare list references.
        return other is not null && Timestamp == other.Timestamp && Forecast.AreSequenceEqual(other.Forecast, null);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Hashes the forecast by its contents, matching the sequence-based Equals, so equal
        // requests give equal hashes.
        return Timestamp.GetHashCode() + Forecast.GetSequentalHashCode();
    }
}
