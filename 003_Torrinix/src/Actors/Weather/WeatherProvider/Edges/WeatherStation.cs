/*
 * Represents a weather-station graph edge and reads it from, and writes it to, JSON and XML, with
 * extension methods that parse it out of JSON and XML elements. Construction from either format,
 * and JSON output, are handed to the EdgeOut base; this type adds its element name, its namespace
 * and a fixed relationship string. Every parser ends in the JsonElement or XmlElement constructor,
 * so the overloads differ only in how they locate the element.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Edges;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "WeatherStation")]
public sealed record WeatherStation : EdgeOut, IWeatherStation
{
    /// <summary>
    /// Record equality compares this contract, so a WeatherStation is not equal to an instance of
    /// another EdgeOut subtype that holds the same base fields.
    /// </summary>
    protected override Type EqualityContract => typeof(WeatherStation);
    public WeatherStation(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId)
    {}

    internal WeatherStation(JsonElement json) : base(json)
    {}

    /// <summary>
    /// The prefix and manager are forwarded unchanged; the XML readers below supply "ns" and a
    /// default manager when callers omit them.
    /// </summary>
    internal WeatherStation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {}

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// Writes a WeatherStation element in the namespace with no explicit prefix. Attributes must be
    /// written before child elements, because XmlWriter accepts attributes only before any content
    /// of the open element.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, nameof(WeatherStation), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Fixed path that marks this edge kind. It is written as "r" in both JSON and XML and has no
    /// setter, so every instance reports the same value.
    /// </summary>
    [XmlElement("r"), JsonPropertyName("r")]
    public override string Relationship => "Actors/Weather/WeatherProvider/WeatherStation";

    /// <summary>
    /// Mirrors the record text format: if PrintMembers wrote members, a space is added before the
    /// brace, giving "WeatherStation { &lt;members&gt; }"; if it wrote none, the result is
    /// "WeatherStation { }".
    /// </summary>
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append(nameof(WeatherStation));
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
            stringBuilder.Append(' ');
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// A reference match returns true at once; otherwise the base record equality decides, using
    /// the EqualityContract above.
    /// </summary>
    public bool Equals(WeatherStation? other) => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// The property-name and array overloads pass GetWeatherStation as the per-element converter to the
/// shared helpers. The Try variants have nullable return types.
/// </summary>
public static class WeatherStationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStation(this JsonElement element) =>
        new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStation(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetWeatherStation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation? TryGetWeatherStation(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName,  GetWeatherStation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation> GetWeatherStationArray(this JsonElement element) =>
        element.GetObjectArray(GetWeatherStation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation> GetWeatherStationArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetWeatherStation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation>? TryGetWeatherStationArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetWeatherStation);
}
/// <summary>
/// An omitted prefix becomes "ns", and an omitted manager comes from DefaultNamespaceManager with
/// that same prefix and the namespace URI. A caller who passes only a manager still gets "ns" as
/// the prefix.
/// </summary>
public static class WeatherStationXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStationFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStationFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ??  xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetWeatherStationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation? TryGetWeatherStationFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ??  xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetWeatherStationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation> GetWeatherStationArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ??  xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetWeatherStationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation>? TryGetWeatherStationArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ??  xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetWeatherStationFromElement);
}
