#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Providers.HistoricalData.Models;
using Torrinix.Text.Json;

namespace Torrinix.Common.Services.HistoricalData.Models;

/// <summary>
/// Immutable record of one interval telemetry reading: the meter readings and the time they were
/// taken. The XML type name and namespace must match what ToXmlAsync writes.
/// </summary>
[XmlType("TelemetryInIntervalModel", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TelemetryInIntervalModel : ITelemetryInIntervalModel
{
    [JsonPropertyName("meterReadings")]
    [XmlElement("meterReadings")]
    public string MeterReadings { get; init; }

    [JsonPropertyName("timestamp")]
    [XmlElement("timestamp")]
    public DateTimeOffset Timestamp { get; init; }

    /// <summary>
    /// Both values are required, and nothing here checks meterReadings for null or empty.
    /// </summary>
    public TelemetryInIntervalModel(string meterReadings, DateTimeOffset timestamp)
    {
        MeterReadings = meterReadings;
        Timestamp = timestamp;
    }

    /// <summary>
    /// Writes only the properties, so the caller must open and close the enclosing JSON object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("meterReadings", MeterReadings);
        writer.WriteDateTimeOffset("timestamp", Timestamp);
    }

    /// <summary>
    /// Writes the start tag, then attributes, then children. Attributes must come before any child
    /// content, or the XmlWriter cannot add them.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TelemetryInIntervalModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // no attributes in this type.
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Children are written with no namespace, so they take the default namespace set by the
    /// enclosing element.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("meterReadings", null, null, MeterReadings).ConfigureAwait(false);

        await writer.WriteDateTimeOffsetToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
    }
}
