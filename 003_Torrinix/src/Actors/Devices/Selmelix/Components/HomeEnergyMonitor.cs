/*
 * Holds one optional set of home energy monitor readings (link state, two line currents,
 * frequency, power, temperature, voltage) and converts it to and from JSON and IEEE 2030.5 XML.
 * Reading goes through the internal JsonElement and XmlElement constructors, which look up each
 * value by its short key. Writing goes through ToJson, or through ToXmlAsync, which writes
 * attributes and then child elements. The two static classes are the public extension entry
 * points: they pass those constructors to the shared Torrinix object and array helpers, and the
 * XML ones fill in a default prefix and namespace manager.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Home Energy Monitor.
/// </summary>
[XmlType("HomeEnergyMonitor", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HomeEnergyMonitor : IHomeEnergyMonitor
{
    /// <summary>
    /// Every parameter defaults to null, so new HomeEnergyMonitor() gives a value with every
    /// reading absent. Positional callers should note that frequency is the second parameter, ahead
    /// of both currents, which is not the property order. Named arguments avoid swapping them.
    /// </summary>
    public HomeEnergyMonitor(
        CommunicationState? communicationState = null,
        double? frequency = null,
        double? l1Current = null,
        double? l2Current = null,
        double? power = null,
        double? temperature = null,
        double? voltage = null)
    {
        CommunicationState = communicationState;
        L1Current = l1Current;
        L2Current = l2Current;
        Frequency = frequency;
        Power = power;
        Temperature = temperature;
        Voltage = voltage;
    }

    /// <summary>
    /// These short names ("comms", "curL1", "freq" and the rest) are repeated as string literals in
    /// the hand-written constructors and writers below. A rename has to be made in every place, or
    /// round trips stop matching.
    /// </summary>
    [JsonPropertyName("comms")]
    [XmlElement("comms")]
    public CommunicationState? CommunicationState { get; init; }

    [JsonPropertyName("curL1")]
    [XmlElement("curL1")]
    public double? L1Current { get; init; }

    [JsonPropertyName("curL2")]
    [XmlElement("curL2")]
    public double? L2Current { get; init; }

    [JsonPropertyName("freq")]
    [XmlElement("freq")]
    public double? Frequency { get; init; }

    [JsonPropertyName("power")]
    [XmlElement("power")]
    public double? Power { get; init; }

    [JsonPropertyName("temp")]
    [XmlElement("temp")]
    public double? Temperature { get; init; }

    [JsonPropertyName("voltage")]
    [XmlElement("voltage")]
    public double? Voltage { get; init; }

    #region JSON Serialization

    /// <summary>
    /// Each property is looked up on its own by key, so the order of these reads does not matter.
    /// HomeEnergyMonitorJsonSerializer uses this constructor as its per-object converter.
    /// </summary>
    internal HomeEnergyMonitor(JsonElement json)
    {
        CommunicationState = CommunicationStateJsonSerializer.TryGetCommunicationState(json, "comms");
        Frequency = json.TryGetDouble("freq");
        L1Current = json.TryGetDouble("curL1");
        L2Current = json.TryGetDouble("curL2");
        Power = json.TryGetDouble("power");
        Temperature = json.TryGetDouble("temp");
        Voltage = json.TryGetDouble("voltage");
    }

    /// <summary>
    /// Writes only the seven property entries into a JSON object the caller has already opened. It
    /// emits no start or end object, so the caller must wrap the call in one.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteEnum("comms", CommunicationState);
        writer.SafeWriteDouble("curL1", L1Current);
        writer.SafeWriteDouble("curL2", L2Current);
        writer.SafeWriteDouble("freq", Frequency);
        writer.SafeWriteDouble("power", Power);
        writer.SafeWriteDouble("temp", Temperature);
        writer.SafeWriteDouble("voltage", Voltage);
    }

    #endregion JSON Serialization

    #region XML Serialization

    /// <summary>
    /// The child lookups only match when defaultPrefix is bound in nsmgr to the 2030.5 namespace.
    /// The HomeEnergyMonitorXmlSerializer entry points supply "ns" and a manager built for it when
    /// the caller gives none.
    /// </summary>
    internal HomeEnergyMonitor(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The link state is looked up with defaultPrefix, like the numeric readings below,
        // which use defaultPrefix.
        CommunicationState = CommunicationStateXmlSerializer.TryGetCommunicationStateFromElement(xmlElement, "comms", defaultPrefix, nsmgr);
        Frequency = xmlElement.TryGetDoubleFromElement("freq", defaultPrefix, nsmgr);
        L1Current = xmlElement.TryGetDoubleFromElement("curL1", defaultPrefix, nsmgr);
        L2Current = xmlElement.TryGetDoubleFromElement("curL2", defaultPrefix, nsmgr);
        Power = xmlElement.TryGetDoubleFromElement("power", defaultPrefix, nsmgr);
        Temperature = xmlElement.TryGetDoubleFromElement("temp", defaultPrefix, nsmgr);
        Voltage = xmlElement.TryGetDoubleFromElement("voltage", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// The element is started with a null prefix in the 2030.5 namespace. Attributes are written
    /// before any child element, because an XmlWriter accepts attributes only while the start tag
    /// is still open.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "HomeEnergyMonitor", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes, so this returns an already completed ValueTask. It keeps the
    /// attributes-then-elements step in ToXmlAsync.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Child elements reach the output in exactly this order (comms, curL1, curL2, freq, power,
    /// temp, voltage).
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteEnumToElementAsync("comms", null, null, CommunicationState).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("curL1", null, null, L1Current).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("curL2", null, null, L2Current).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("freq", null, null, Frequency).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("power", null, null, Power).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("temp", null, null, Temperature).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("voltage", null, null, Voltage).ConfigureAwait(false);
    }

    #endregion XML Serialization
}

/// <summary>
/// Every overload here ends in the internal JsonElement constructor, either directly or as the
/// converter handed to GetObject, TryGetObject or the array helpers. TryGetHomeEnergyMonitor
/// returns a nullable result, where GetHomeEnergyMonitor does not.
/// </summary>
public static class HomeEnergyMonitorJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitor GetHomeEnergyMonitor(this JsonElement element)
    {
        return new HomeEnergyMonitor(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitor GetHomeEnergyMonitor(this JsonElement element, string propertyName)
    {
        // The parameterless overload is passed as a method group, so the object found under
        // propertyName is read by the same constructor.
        return element.GetObject(propertyName, GetHomeEnergyMonitor);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitor? TryGetHomeEnergyMonitor(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetHomeEnergyMonitor);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitor> GetHomeEnergyMonitorArray(this JsonElement element)
    {
        return element.GetObjectArray(GetHomeEnergyMonitor);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitor> GetHomeEnergyMonitorArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetHomeEnergyMonitor);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitor> TryGetHomeEnergyMonitorArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetHomeEnergyMonitor);
    }
}

/// <summary>
/// The XML counterpart of the JSON entry points. Each method resolves the prefix and namespace
/// manager in the same way before delegating.
/// </summary>
public static class HomeEnergyMonitorXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitor GetHomeEnergyMonitorFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The ?? operator builds the fallback manager only when nsmgr is null. For example,
        // GetHomeEnergyMonitorFromElement(el) reads with prefix "ns" and a manager created from el
        // for "ns" and the 2030.5 namespace, while a caller-supplied manager is used as given.
        return new HomeEnergyMonitor(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitor GetHomeEnergyMonitorFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The resolved prefix and manager are handed to the helper together with the
        // single-element overload, which acts as the converter.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeEnergyMonitorFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitor? TryGetHomeEnergyMonitorFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeEnergyMonitorFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitor> GetHomeEnergyMonitorArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeEnergyMonitorFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitor> TryGetHomeEnergyMonitorArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeEnergyMonitorFromElement);
    }
}
