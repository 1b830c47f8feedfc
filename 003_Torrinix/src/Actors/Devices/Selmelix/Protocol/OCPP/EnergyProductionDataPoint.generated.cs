/*
 * Extension methods read EnergyProductionDataPoint records from a JsonElement or an XmlElement,
 * either one at a time or as a list, and either from the element itself or from a named child
 * property. Every single-record reader ends in a constructor of the record that takes the element.
 * The property and array variants pass a static lambda that calls that reader to shared helpers,
 * which find the property and build the result. The XML readers resolve the prefix and the
 * namespace manager before calling a helper, then hand that pair down through the allocator. Get
 * methods return non-nullable results, and TryGet methods return nullable ones.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// JSON for <see cref="EnergyProductionDataPoint"/>
/// </summary>
public static class EnergyProductionDataPointJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionDataPoint GetEnergyProductionDataPoint(this JsonElement element)
    {
        // Field parsing lives in the record's JsonElement constructor; this wrapper only forwards
        // the element, so direct and property-based reads parse the same way.
        return new EnergyProductionDataPoint(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionDataPoint GetEnergyProductionDataPoint(this JsonElement element, string propertyName)
    {
        // The static lambda captures nothing and reuses the parameterless overload above for the
        // property's value.
        return element.GetObject(propertyName, static json => json.GetEnergyProductionDataPoint());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionDataPoint? TryGetEnergyProductionDataPoint(this JsonElement element, string propertyName)
    {
        // Same delegation as the Get form, but the nullable return type lets the helper answer
        // with null instead of a record.
        return element.TryGetObject(propertyName, static json => json.GetEnergyProductionDataPoint());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionDataPoint> GetEnergyProductionDataPointArray(this JsonElement element)
    {
        // No property name is given here, so the element passed in is itself the source of the
        // items.
        return element.GetObjectArray(static json => json.GetEnergyProductionDataPoint());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionDataPoint> GetEnergyProductionDataPointArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static json => json.GetEnergyProductionDataPoint());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionDataPoint>? TryGetEnergyProductionDataPointArray(this JsonElement element, string propertyName)
    {
        // The nullable list lets the helper return null rather than a list.
        return element.TryGetObjectArray(propertyName, static json => json.GetEnergyProductionDataPoint());
    }
}

/// <summary>
/// XML for <see cref="EnergyProductionDataPoint"/>
/// </summary>
public static class EnergyProductionDataPointXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionDataPoint GetEnergyProductionDataPointFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // A missing prefix or namespace manager falls back to the "ns" prefix bound to
        // "urn:ieee:std:2030.5:ns", the namespace ToXmlAsync writes, so element lookups resolve
        // without caller setup.
        return new EnergyProductionDataPoint(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionDataPoint GetEnergyProductionDataPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The lambda receives the prefix and manager already resolved here, so its inner call gets
        // non-null values and skips its own fallbacks; a manager supplied by the caller is kept
        // for the nested read.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: static (x, defaultPrefix, nsmgr) => x.GetEnergyProductionDataPointFromElement(defaultPrefix: defaultPrefix, nsmgr: nsmgr));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyProductionDataPoint? TryGetEnergyProductionDataPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // This resolves the same fallbacks as the Get form, and the nullable return lets the
        // helper yield null.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: static (x, defaultPrefix, nsmgr) => x.GetEnergyProductionDataPointFromElement(defaultPrefix: defaultPrefix, nsmgr: nsmgr));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionDataPoint> GetEnergyProductionDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The fallback manager is built once here, before the helper runs, not inside the lambda
        // for each item.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: static (x, defaultPrefix, nsmgr) => x.GetEnergyProductionDataPointFromElement(defaultPrefix: defaultPrefix, nsmgr: nsmgr));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyProductionDataPoint>? TryGetEnergyProductionDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: static (x, defaultPrefix, nsmgr) => x.GetEnergyProductionDataPointFromElement(defaultPrefix: defaultPrefix, nsmgr: nsmgr));
    }
}
