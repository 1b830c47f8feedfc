/*
 * Puc is an init-only record that holds optional electrical, fan and temperature readings plus a
 * required id, and it can be read from and written to both JSON and XML. The two reading
 * constructors and the two writers walk the same eleven keys in the same order, and the JSON
 * property names match the XML element names. As a result, a value written in either format reads
 * back under the same names. Every field except Id goes through a Try or Safe helper, and Id alone
 * uses the plain accessors on both sides. PucJsonSerializer at the end exposes the JSON
 * constructor as extension methods.
 */
#nullable enable
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// 1            | Puc
/// </summary>
[XmlType(TypeName = "Puc", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Puc : IPuc, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Only id is required, and every reading defaults to null, meaning absent; for example, new
    /// Puc("1") yields a record with only Id set.
    /// </summary>
    public Puc(
        string id, 
        double? acCurrent = null, 
        double? acVoltage = null, 
        double? c1Voltage = null, 
        double? c2Voltage = null, 
        double? dcCurrent = null, 
        double? dcVoltage = null, 
        Puc5Direction? direction = null, 
        IFan? fan = null, 
        double? frequency = null, 
        double? temperature = null)
        { AcCurrent = acCurrent; AcVoltage = acVoltage; C1Voltage = c1Voltage; C2Voltage = c2Voltage; DcCurrent = dcCurrent; DcVoltage = dcVoltage; Direction = direction; Fan = fan; Frequency = frequency; Id = id; Temperature = temperature; }

    /// <summary>
    /// The ! operators on the JsonElement struct change nothing at run time. Each reading uses a
    /// Try accessor with the same key that ToJson writes, so renaming a key on only one side breaks
    /// the round trip.
    /// </summary>
    internal Puc(JsonElement json)
    {   AcCurrent = json!.TryGetDouble("accur");
        AcVoltage = json!.TryGetDouble("acvolt");
        C1Voltage = json!.TryGetDouble("c1volt");
        C2Voltage = json!.TryGetDouble("c2volt");
        DcCurrent = json!.TryGetDouble("dccur");
        DcVoltage = json!.TryGetDouble("dcvolt");
        Direction = json!.TryGetPuc5Direction("dir");
        Fan = json!.TryGetFan("fan");
        Frequency = json!.TryGetDouble("freq");
        // Id is the only value read with the non-Try GetString, which fits its 1 multiplicity
        // while every other field is 0..1.
        Id = json!.GetString("id");
        Temperature = json!.TryGetDouble("temp");
    }

    /// <summary>
    /// nsmgr is non-nullable here, so a caller must already have resolved a namespace manager
    /// before reaching this constructor; defaultPrefix may be null and is passed unchanged to every
    /// lookup.
    /// </summary>
    internal Puc(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {   AcCurrent = xmlElement.TryGetDoubleFromElement("accur", defaultPrefix, nsmgr);
        AcVoltage = xmlElement.TryGetDoubleFromElement("acvolt", defaultPrefix, nsmgr);
        C1Voltage = xmlElement.TryGetDoubleFromElement("c1volt", defaultPrefix, nsmgr);
        C2Voltage = xmlElement.TryGetDoubleFromElement("c2volt", defaultPrefix, nsmgr);
        DcCurrent = xmlElement.TryGetDoubleFromElement("dccur", defaultPrefix, nsmgr);
        DcVoltage = xmlElement.TryGetDoubleFromElement("dcvolt", defaultPrefix, nsmgr);
        // Dir and fan are read with defaultPrefix, like every other
        // field here. Changing this changes which element names match.
        Direction = xmlElement.TryGetPuc5DirectionFromElement("dir", defaultPrefix, nsmgr);
        Fan = xmlElement.TryGetFanFromElement("fan", defaultPrefix, nsmgr);
        Frequency = xmlElement.TryGetDoubleFromElement("freq", defaultPrefix, nsmgr);
        // As in the JSON constructor, Id uses the plain GetStringFromElement accessor rather than
        // a Try variant.
        Id = xmlElement.GetStringFromElement("id", defaultPrefix, nsmgr);
        Temperature = xmlElement.TryGetDoubleFromElement("temp", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the property name and value pairs, with no WriteStartObject or WriteEndObject,
    /// so the caller must open the enclosing object before calling and close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteDouble("accur", AcCurrent);
        writer.SafeWriteDouble("acvolt", AcVoltage);
        writer.SafeWriteDouble("c1volt", C1Voltage);
        writer.SafeWriteDouble("c2volt", C2Voltage);
        writer.SafeWriteDouble("dccur", DcCurrent);
        writer.SafeWriteDouble("dcvolt", DcVoltage);
        writer.SafeWriteStringEnum("dir", Direction);
        writer.SafeWriteObject("fan", Fan);
        writer.SafeWriteDouble("freq", Frequency);
        // Id goes straight through Utf8JsonWriter.WriteString, unlike the Safe helpers used for
        // every other field.
        writer.WriteString("id", Id);
        writer.SafeWriteDouble("temp", Temperature);
    }
    /// <summary>
    /// Produces a complete Puc element in the urn:ieee:std:2030.5:ns namespace with no explicit
    /// prefix; ConfigureAwait(false) on each await keeps the continuations off any captured
    /// synchronization context.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(prefix: null, localName: "Puc", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before the child elements, because an XmlWriter cannot add
        // attributes to an element once content has been written inside it.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Puc has no XML attributes; returning the completed ValueTask avoids an async state machine
    /// while keeping the hook that ToXmlAsync calls.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the children in the same order as ToJson, passing default for each helper's two
    /// middle arguments.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteDoubleToElementAsync("accur", default, default, AcCurrent).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("acvolt", default, default, AcVoltage).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("c1volt", default, default, C1Voltage).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("c2volt", default, default, C2Voltage).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("dccur", default, default, DcCurrent).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("dcvolt", default, default, DcVoltage).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("dir", default, default, Direction).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("fan", default, default, Fan).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("freq", default, default, Frequency).ConfigureAwait(false);
        // Id is written with the non-Safe helper, as it is in ToJson.
        await writer.WriteStringToElementAsync("id", default, default, Id).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("temp", default, default, Temperature).ConfigureAwait(false);
    }

    /// <summary>
    /// 0..1            | Power factor correction module (PFC portion) AC current in amperes.
    /// </summary>
    [JsonPropertyName("accur")]
    [XmlElement("accur")]
    public double? AcCurrent { get; init; }

    /// <summary>
    /// 0..1            | AC Voltage in volts (V)
    /// </summary>
    [JsonPropertyName("acvolt")]
    [XmlElement("acvolt")]
    public double? AcVoltage { get; init; }

    /// <summary>
    /// 0..1            | PFC DC to DC Converter input side (C1) voltage in volts (V).
    /// </summary>
    [JsonPropertyName("c1volt")]
    [XmlElement("c1volt")]
    public double? C1Voltage { get; init; }

    /// <summary>
    /// 0..1            | PFC DC to DC Converter output side (C2) voltage in volts (V).
    /// </summary>
    [JsonPropertyName("c2volt")]
    [XmlElement("c2volt")]
    public double? C2Voltage { get; init; }

    /// <summary>
    /// 0..1            | PFC DC to DC Converter output current in amperes (A).
    /// </summary>
    [JsonPropertyName("dccur")]
    [XmlElement("dccur")]
    public double? DcCurrent { get; init; }

    /// <summary>
    /// 0..1            | PFC DC to DC Converter output voltage in volts (V).
    /// </summary>
    [JsonPropertyName("dcvolt")]
    [XmlElement("dcvolt")]
    public double? DcVoltage { get; init; }

    /// <summary>
    /// 0..1            | Directional flow.
    /// </summary>
    [JsonPropertyName("dir")]
    [XmlElement("dir")]
    public Puc5Direction? Direction { get; init; }

    /// <summary>
    /// 0..1            | Auxiliary cooling fan
    /// </summary>
    [JsonPropertyName("fan")]
    [XmlElement("fan")]
    public IFan? Fan { get; init; }

    /// <summary>
    /// 0..1            | Frequency
    /// </summary>
    [JsonPropertyName("freq")]
    [XmlElement("freq")]
    public double? Frequency { get; init; }

    /// <summary>
    /// 1            | Enumerate components.
    /// </summary>
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public string Id { get; init; }

    /// <summary>
    /// 0..1            | Temperature in celsius.
    /// </summary>
    [JsonPropertyName("temp")]
    [XmlElement("temp")]
    public double? Temperature { get; init; }

}

/// <summary>
/// 1            | Puc
/// </summary>
public static class PucJsonSerializer
{
    /// <summary>
    /// Follows the same pattern as ElectricalJsonSerializer: every overload ends in
    /// GetPuc(JsonElement), which calls the internal JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc GetPuc(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc GetPuc(this JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, static (e) => e.GetPuc());

    /// <summary>
    /// Uses TryGetObject rather than GetObject; the per-value reader is the same static lambda.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Puc TryGetPuc(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject(element, propertyName, static (e) => e.GetPuc());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc> GetPucArray(this JsonElement element) => JsonElementExtensions.GetObjectArray(element, static (e) => e.GetPuc());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc> GetPucArray(this JsonElement element, string propertyName) => JsonElementExtensions.GetObjectArray(element, propertyName, static (e) => e.GetPuc());

    /// <summary>
    /// Reads the array under propertyName through TryGetObjectArray and maps each item with GetPuc.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Puc> TryGetPucArray(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObjectArray(element, propertyName, static (e) => e.GetPuc());

}
