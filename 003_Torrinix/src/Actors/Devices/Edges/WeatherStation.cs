/*
 * Defines WeatherStation, a sealed EdgeIn record with no fields of its own, and two extension
 * classes that read it from JSON and XML. Extension methods route input to the internal
 * constructors, where EdgeIn parses every field. Output, equality, hashing and printing are also
 * the base record's work, and this type only fixes its relationship tag and its XML element name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// Keep this name and namespace in step with the element written by ToXmlAsync.
/// </summary>
[XmlType(TypeName = "WeatherStation", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record WeatherStation : EdgeIn, IWeatherStation
{
    /// <summary>
    /// Returning this exact type keeps a WeatherStation unequal to any other EdgeIn subtype whose
    /// inherited field values are identical.
    /// </summary>
    protected override Type EqualityContract => typeof(WeatherStation);

    /// <summary>
    /// All four identifiers go straight to EdgeIn, because this record stores nothing of its own.
    /// </summary>
    public WeatherStation(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    internal WeatherStation(JsonElement json)
        : base(json)
    {
    }
  
    /// <summary>
    /// Callers in WeatherStationXmlSerializer fill in a null prefix or namespace manager before
    /// reaching this constructor.
    /// </summary>
    internal WeatherStation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) 
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }


    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <summary>
    /// The order of the calls matters, because attributes written after child elements would be
    /// rejected by the XmlWriter. The null prefix leaves prefix choice for the namespace to the
    /// writer.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "WeatherStation", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The tag is computed, so it is the same on every instance, and it is serialized as "r" in
    /// both formats.
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Devices/WeatherStation";

    /// <summary>
    /// If PrintMembers returns false, no space is added and the text is "WeatherStation { }".
    /// Otherwise members are followed by a space, as in "WeatherStation { Id = 1 }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("WeatherStation");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode() =>
        base.GetHashCode();

    /// <summary>
    /// Identical references succeed immediately, and any other comparison is settled by the base
    /// record.
    /// </summary>
    public bool Equals(WeatherStation? other)
        => (object)this == other || base.Equals(other);

    /// <summary>
    /// Record cloning, as in a with expression, uses this copy constructor, so any future field
    /// would need copying here.
    /// </summary>
    private WeatherStation(WeatherStation original)
        : base(original)
    {
    }
}

/// <summary>
/// GetWeatherStation(element) builds directly from the element. The other methods hand it to the
/// Torrinix.Text.Json helpers as the factory for one property or for each array item.
/// </summary>
public static class WeatherStationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStation(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStation(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetWeatherStation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation? TryGetWeatherStation(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetWeatherStation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation> GetWeatherStationArray(this JsonElement element)
        => element.GetObjectArray(GetWeatherStation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation> GetWeatherStationArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetWeatherStation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation>? TryGetWeatherStationArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetWeatherStation);
}

/// <summary>
/// A null defaultPrefix becomes "ns", and a null nsmgr is replaced by a manager created from the
/// element with "ns" bound to urn:ieee:std:2030.5:ns. These defaults are passed on to each nested
/// call through the factory delegate.
/// </summary>
public static class WeatherStationXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStationFromElement(this XmlElement xmlElement,  string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation? TryGetWeatherStationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation> GetWeatherStationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation>? TryGetWeatherStationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationFromElement);
}
