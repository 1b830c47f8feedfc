/*
 * An immutable record holds a list of solar forecast points and a 64-bit timestamp. Its
 * constructors read it from JSON or XML, and its methods write it back to either format. Reading
 * and writing use the same "forecast" and "timestamp" names, and XML output places the object in
 * the urn:ieee:std:2030.5:ns namespace. Equality is overridden so that two instances compare by
 * timestamp and by their forecast points in order, not by list reference.
 */
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Xml;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents the data model for a Solar Forecast.
/// </summary>
[XmlType("SolarForecastModel", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SolarForecastModel : ISolarForecastModel
{
    public SolarForecastModel(IEnumerable<ISolarForecastPoint> forecast, long timestamp)
    {
        // Copies the incoming sequence into a new immutable array, so later changes to the
        // caller's collection do not reach this record.
        Forecast = forecast.ToImmutableArray();
        Timestamp = timestamp;
    }

    internal SolarForecastModel(JsonElement json)
    {
        Forecast = json.GetSolarForecastPointArray("forecast");
        Timestamp = json.GetInt64("timestamp");
    }

    internal SolarForecastModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Both the forecast and timestamp children are read with defaultPrefix;
        // changing either changes which namespace each element is looked up in.
        Forecast = xmlElement.GetSolarForecastPointArrayFromElement("forecast", defaultPrefix, nsmgr);
        Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the two properties and not the enclosing braces, so the caller must already have
    /// opened a JSON object on the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray<ISolarForecastPoint>("forecast", Forecast);
        writer.WriteInt64("timestamp", Timestamp);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes have to be written before any child element, which is why
        // WriteXmlAttributesAsync runs before WriteXmlElementsAsync.
        await writer.WriteStartElementAsync(null, "SolarForecastModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This type has no attributes, and a default ValueTask is already completed, so awaiting it
    /// does no work.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("forecast", null, null, Forecast).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the forecast points.
    /// </summary>
    [JsonPropertyName("forecast"), XmlElement("forecast")]
    public IReadOnlyList<ISolarForecastPoint> Forecast { get; init; }
    /// <summary>
    /// Gets the timestamp of the forecast.
    /// </summary>
    [JsonPropertyName("timestamp"), XmlElement("timestamp")]
    public long Timestamp { get; init; }

    public bool Equals(SolarForecastModel? other)
    {
        // Comparing Forecast element by element is what lets two records built from the same data
        // be equal, since their arrays are distinct objects.
        return other is not null
        && (Timestamp) == (other.Timestamp)
        && Forecast.AreSequenceEqual(other.Forecast);
    }

    public override int GetHashCode()
    {
        // Adds the timestamp hash to a hash computed over the point sequence, using the same two
        // fields Equals compares, so equal records hash alike.
        return (Timestamp).GetHashCode() + Forecast.GetSequentalHashCode();
    }
}
