/*
 * Maps one forecast entry (a required power value, an optional charging state and an optional
 * state of charge) to and from JSON and XML in the 2030.5 namespace. JSON and XML input are read
 * by the two internal constructors, which the extension classes below call, singly or for each
 * item of an array. Output goes through ToJson or ToXmlAsync, which write the same three members
 * in the same order. The record holds no shared state; each call stands alone.
 */
#nullable enable
#pragma warning disable CA1720, CS1591
namespace Torrinix.Actors.Devices.Selmelix.Protocol;

using System;
using System.Buffers;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// The namespace URI and type name here match the ones ToXmlAsync writes by hand, so a change to
/// one must be made to the other.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ForecastDataValue")]
public sealed record ForecastDataValue : IForecastDataValue, IGraphSerializable
{
    /// <summary>
    /// Only power is required; leaving out the other two arguments sets them to null, so new
    /// ForecastDataValue(3.5) has Power 3.5 and no charging state or state of charge.
    /// </summary>
    public ForecastDataValue(
        double power,
        ChargingState? chargingState = null,
        double? soc = null)
    {
        ChargingState = chargingState;
        Power = power;
        Soc = soc;
    }

    /// <summary>
    /// Reached through ForecastDataValueJsonSerializer; power uses the non-Try getter to match its
    /// non-nullable double, while the two optional members use Try getters whose results fit the
    /// nullable properties.
    /// </summary>
    internal ForecastDataValue(JsonElement json)
    {
        ChargingState = json.TryGetChargingState("chargingState");
        Power = json.GetDouble("power");
        Soc = json.TryGetDouble("soc");
    }

    /// <summary>
    /// The prefix and namespace manager come from ForecastDataValueXmlSerializer, which fills in
    /// "ns" and a manager for the 2030.5 URI when the caller gives neither.
    /// </summary>
    internal ForecastDataValue(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        ChargingState = xmlElement.TryGetChargingStateFromElement("chargingState", defaultPrefix, nsmgr);
        Power = xmlElement.GetDoubleFromElement("power", defaultPrefix, nsmgr);
        Soc = xmlElement.TryGetDoubleFromElement("soc", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Write the json properties of this instance into the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        // The nullable members go through the Safe writers and the non-nullable Power through the
        // plain one, each under the same property name as its JsonPropertyName attribute.
        writer.SafeWriteStringEnum("chargingState", ChargingState);
        writer.WriteDouble("power", Power);
        writer.SafeWriteDouble("soc", Soc);
    }

    /// <summary>
    /// Serialize this instance to the xml writer.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The prefix is passed as null, so the writer resolves it from the namespace URI.
        await writer.WriteStartElementAsync(null, "ForecastDataValue", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);
        // Attributes must come before child content on an XmlWriter, so this order cannot be
        // swapped; the attribute step adds nothing for this type.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Write the xml attributes of this instance into the xml writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        => ValueTask.CompletedTask;

    /// <summary>
    /// Write the xml elements of this instance into the xml writer.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Children are written in the order chargingState, power, soc, the same order as the JSON
        // output and the XML constructor's reads.
        await writer.SafeWriteStringEnumToElementAsync("chargingState", null, null, ChargingState)
                    .ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("power", null, null, Power)
                    .ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("soc", null, null, Soc)
                    .ConfigureAwait(false);
    }

    /// <summary>
    /// Each property's JSON and XML names match the literals used in the hand-written read and
    /// write paths above; renaming one without the others breaks the round trip.
    /// </summary>
    [JsonPropertyName("chargingState")]
    [XmlElement("chargingState")]
    public ChargingState? ChargingState { get; init; }

    [JsonPropertyName("power")]
    [XmlElement("power")]
    public double Power { get; init; }

    [JsonPropertyName("soc")]
    [XmlElement("soc")]
    public double? Soc { get; init; }
}

/// <summary>
/// Gives JsonElement extension methods that hand the element or a named property to generic helpers
/// and pass GetForecastDataValue as the per-object factory.
/// </summary>
public static class ForecastDataValueJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastDataValue GetForecastDataValue(this JsonElement element)
        => new ForecastDataValue(element);

    /// <summary>
    /// Delegates the property lookup to GetObject and builds the value with the single-element
    /// overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastDataValue GetForecastDataValue(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetForecastDataValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastDataValue? TryGetForecastDataValue(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetForecastDataValue);

    /// <summary>
    /// Every element of the array is turned into a value by the same factory, so each item is read
    /// just like a single object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastDataValue> GetForecastDataValueArray(this JsonElement element)
        => element.GetObjectArray(GetForecastDataValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastDataValue> GetForecastDataValueArray(this JsonElement element,
                                                                             string propertyName)
        => element.GetObjectArray(propertyName, GetForecastDataValue);

    /// <summary>
    /// The nullable return type lets the helper give null as its result, unlike the non-Try
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastDataValue>? TryGetForecastDataValueArray(
        this JsonElement element,
        string propertyName)
        => element.TryGetObjectArray(propertyName, GetForecastDataValue);
}

/// <summary>
/// Gives XmlElement extension methods that fill in the default prefix "ns" and a namespace manager
/// binding it to the 2030.5 URI whenever the caller passes null.
/// </summary>
public static class ForecastDataValueXmlSerializer
{
    /// <summary>
    /// With no arguments the element is read with prefix "ns" and a manager from
    /// DefaultNamespaceManager("ns", URI); a caller-given manager must bind whatever prefix is
    /// passed, or the child lookups use a prefix it lacks.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastDataValue GetForecastDataValueFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new ForecastDataValue(xmlElement,
                                 defaultPrefix ?? "ns",
                                 nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The defaults are worked out once here and handed to GetObjectFromElement together with the
    /// element-level factory, which turns the matched child element into a value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastDataValue GetForecastDataValueFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName,
                                           defaultPrefix ?? "ns",
                                           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                           GetForecastDataValueFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ForecastDataValue? TryGetForecastDataValueFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName,
                                              defaultPrefix ?? "ns",
                                              nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                              GetForecastDataValueFromElement);

    /// <summary>
    /// Works like the single-element overloads, but builds one value for each matched element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastDataValue> GetForecastDataValueArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName,
                                                defaultPrefix ?? "ns",
                                                nsmgr ??
                                                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                GetForecastDataValueFromElement);

    /// <summary>
    /// The nullable list return type lets this helper give null, unlike
    /// GetForecastDataValueArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ForecastDataValue>? TryGetForecastDataValueArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ??
                                                   xmlElement.DefaultNamespaceManager("ns",
                                                                                   "urn:ieee:std:2030.5:ns"),
                                                   GetForecastDataValueFromElement);
}
