/*
 * Maps a telemetry record, a data string with a timestamp, between JSON, XML and a .NET object.
 * Two internal constructors read the record from a JsonElement or an XmlElement, and ToJson and
 * ToXmlAsync write it back out using the same lowercase names. The static
 * TelemetryModelJsonSerializer class exposes the JSON constructor as extension methods, including
 * property-name and array variants. Both members are required, so every read and write goes
 * through the plain, non-Try and non-Safe helpers.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Providers.HistoricalData.Models;

[XmlType("TelemetryModel", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TelemetryModel : ITelemetryModel
{
    [JsonPropertyName("data")]
    [XmlElement("data")]
    public string Data { get; init; }

    [JsonPropertyName("timestamp")]
    [XmlElement("timestamp")]
    public DateTimeOffset Timestamp { get; init; }

    /// <summary>
    /// Data has no default and no null check; both values are stored as given.
    /// </summary>
    public TelemetryModel(string data, DateTimeOffset timestamp)
    {
        Data = data;
        Timestamp = timestamp;
    }

    /// <summary>
    /// Reads the same "data" and "timestamp" keys that ToJson writes.
    /// </summary>
    internal TelemetryModel(JsonElement json)
    {
        Data = json.GetString("data");
        Timestamp = json.GetDateTimeOffset("timestamp");
    }

    /// <summary>
    /// Children are found through defaultPrefix and nsmgr, so both must be resolved before this
    /// constructor is called.
    /// </summary>
    internal TelemetryModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Data = xmlElement.GetStringFromElement("data", defaultPrefix, nsmgr);
        Timestamp = xmlElement.GetDateTimeOffsetFromElement("timestamp", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the two properties, so the caller must open and close the surrounding JSON
    /// object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("data", Data);
        writer.WriteDateTimeOffset("timestamp", Timestamp);
    }

    /// <summary>
    /// Attributes come before elements because an XmlWriter accepts attributes only straight after
    /// the start tag.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TelemetryModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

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
    /// Writes children only, in the same order as ToJson, and no wrapping element.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("data", null, null, Data).ConfigureAwait(false);

        await writer.WriteDateTimeOffsetToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
    }
}

/// <summary>
/// Each overload other than the parameterless one passes GetTelemetryModel to a generic helper as a
/// static lambda, so no closure is created per call.
/// </summary>
public static class TelemetryModelJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryModel GetTelemetryModel(this JsonElement element)
        => new TelemetryModel(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryModel GetTelemetryModel(this JsonElement element, string propertyName)
        => element.GetObject<TelemetryModel>(propertyName, static _ => _.GetTelemetryModel());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryModel? TryGetTelemetryModel(this JsonElement element, string propertyName)
        => element.TryGetObject<TelemetryModel>(propertyName, static _ => _.GetTelemetryModel());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TelemetryModel> GetTelemetryModelArray(this JsonElement element)
        => element.GetObjectArray<TelemetryModel>(static _ => _.GetTelemetryModel());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TelemetryModel> GetTelemetryModelArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<TelemetryModel>(propertyName, static _ => _.GetTelemetryModel());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TelemetryModel>? TryGetTelemetryModelArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<TelemetryModel>(propertyName, static _ => _.GetTelemetryModel());
}
