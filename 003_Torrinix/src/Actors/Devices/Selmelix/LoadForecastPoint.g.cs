using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "LoadForecastPoint")]
public sealed record LoadForecastPoint : ILoadForecastPoint
{
    /// <param name="timestamp">
    /// UNIX timestamp
    /// </param>
    /// <param name="power">
    /// (Optional) Predicted Real power summed from all 3 phases.
    /// </param>
    public LoadForecastPoint(
        long    timestamp,
        double? power = default
    )
    {
        Power     = power;
        Timestamp = timestamp;
    }

    internal LoadForecastPoint(JsonElement json)
    {
        Power     = json.TryGetDouble("power");
        Timestamp = json.GetInt64("timestamp");
    }

    internal LoadForecastPoint(
        XmlElement          xmlElement,
        string              defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    {
        Power     = xmlElement.TryGetDoubleFromElement("power", defaultPrefix, nsmgr);
        Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr);
    }

    [XmlElement("power")]
    [JsonPropertyName("power")]
    public double? Power { get; init; }

    [XmlElement("timestamp")]
    [JsonPropertyName("timestamp")]
    public long Timestamp { get; init; }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteDouble("power", Power);
        writer.WriteInt64("timestamp", Timestamp);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "LoadForecastPoint", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteDoubleToElementAsync("power", null, null, Power).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
    }
}
