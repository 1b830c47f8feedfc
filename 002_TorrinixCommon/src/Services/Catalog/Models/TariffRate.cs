/*
 * Holds a rate record of five optional fields and converts it to and from JSON and XML. Both
 * readers funnel into the public constructor, and both writers use the wire names adj, max, sell,
 * unit and value that the readers expect, so a written rate reads back with the same fields.
 * ToXmlAsync wraps the attribute and element writers in a TariffRate element in the
 * urn:ieee:std:2030.5:ns namespace. The TariffRateJsonSerializer extensions at the end wrap the
 * JSON constructor for property and array lookups.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models;

/// <summary>
/// Represents a proposed price for a Service or Good over a set time.
/// EACH DERIVED TARIFF RATE MUST CONTAIN ITS OWN XML SERIALIZER AND DESERIALIZER!
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffRate")]
public sealed record TariffRate : ITariffRate, IGraphSerializable
{
    /// <summary>
    /// The attributes give the names used by System.Text.Json and XmlSerializer; the hand-written
    /// readers and writers below repeat the same names as literals, so a rename must change both.
    /// </summary>
    [JsonPropertyName("adj"  )][XmlElement("adj"  )] public decimal? Adjustment { get; init; }
    [JsonPropertyName("max"  )][XmlElement("max"  )] public decimal? Max        { get; init; }
    [JsonPropertyName("sell" )][XmlElement("sell" )] public decimal? Sell       { get; init; }
    [JsonPropertyName("unit" )][XmlElement("unit" )] public string?  Unit       { get; init; }
    [JsonPropertyName("value")][XmlElement("value")] public decimal? Value      { get; init; }

    /// <summary>
    /// Every parameter defaults to null, so new TariffRate() gives a rate with no fields set.
    /// </summary>
    public TariffRate
    (
        decimal? adjustment = default,
        decimal? max        = default,
        decimal? sell       = default,
        string?  unit       = default,
        decimal? value      = default
    )
    {
        Adjustment = adjustment;
        Max        = max;
        Sell       = sell;
        Unit       = unit;
        Value      = value;
    }

    /// <summary>
    /// Reads each key with a Try reader and forwards the results to the public constructor,
    /// matching the keys that ToJson writes.
    /// </summary>
    internal TariffRate(JsonElement json) : this
    (
        adjustment: json.TryGetDecimal("adj"),
        max: json.TryGetDecimal("max"),
        sell: json.TryGetDecimal("sell"),
        unit: json.TryGetString("unit"),
        value: json.TryGetDecimal("value")
    )
    { }
    
    
    /// <summary>
    /// Looks up child elements by the same local names, qualified through defaultPrefix and nsmgr;
    /// TariffRateXmlSerializer supplies "ns" and a default manager when callers pass none.
    /// </summary>
    internal TariffRate
    (
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
        : this(
            adjustment: xmlElement.TryGetDecimalFromElement("adj", defaultPrefix, nsmgr),
            max: xmlElement.TryGetDecimalFromElement("max", defaultPrefix, nsmgr),
            sell: xmlElement.TryGetDecimalFromElement("sell", defaultPrefix, nsmgr),
            unit: xmlElement.TryGetStringFromElement("unit", defaultPrefix, nsmgr),
            value: xmlElement.TryGetDecimalFromElement("value", defaultPrefix, nsmgr)
        )
    { }


    /// <summary>
    /// Writes only name and value pairs, not the braces, so the caller must already have opened a
    /// JSON object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteDecimal("adj", Adjustment);
        writer.SafeWriteDecimal("max", Max);
        writer.SafeWriteDecimal("sell", Sell);
        writer.SafeWriteString("unit", Unit);
        writer.SafeWriteDecimal("value", Value);
    }

    /// <summary>
    /// Order matters: XmlWriter accepts attributes only before any child content, so
    /// WriteXmlAttributesAsync must run before WriteXmlElementsAsync.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TariffRate", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    
    /// <summary>
    /// Completes at once because this type writes no XML attributes.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }
    
    
    /// <summary>
    /// Writes the child elements in the fixed order adj, max, sell, unit, value, passing a null
    /// prefix and namespace to each helper.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteDecimalToElementAsync("adj", null, null, Adjustment).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("max", null, null, Max).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("sell", null, null, Sell).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("unit", null, null, Unit).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("value", null, null, Value).ConfigureAwait(false);
    }
}

/// <summary>
/// JSON counterparts of TariffRateXmlSerializer: the single-element method calls the internal JSON
/// constructor, and the property and array overloads pass it to the generic helpers as the factory.
/// </summary>
public static class TariffRateJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffRate GetTariffRate(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffRate GetTariffRate(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetTariffRate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffRate? TryGetTariffRate(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetTariffRate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffRate> GetTariffRateArray(this JsonElement element)
        => element.GetObjectArray(GetTariffRate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffRate> GetTariffRateArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetTariffRate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffRate>? TryGetTariffRateArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetTariffRate);
}
