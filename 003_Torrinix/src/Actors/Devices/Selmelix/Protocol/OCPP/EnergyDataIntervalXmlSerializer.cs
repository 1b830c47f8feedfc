/*
 * Reads EnergyDataInterval values out of XML, as single values or lists, from either child
 * elements or attributes, by passing each request to the generic string-enum readers on XmlElement
 * with the enum type filled in. Every overload that takes a name and prefix swaps a null
 * defaultPrefix for "ns" before delegating, so a caller passing null resolves names as if it had
 * passed "ns". The Get and Try pairs differ only in the helper they call and in whether the result
 * type allows null.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Holds extension methods only and keeps no state, so each call is independent of the others.
/// </summary>
public static class EnergyDataIntervalXmlSerializer
{
    
    /// <summary>
    /// Reads the enum from the given element itself, with no child name, prefix or namespace
    /// manager, and so with no "ns" default.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval GetEnergyDataIntervalFromElement(this XmlElement element)
    {
        return element.GetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval GetEnergyDataIntervalFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // A null defaultPrefix becomes "ns"; nsmgr is passed on as given, with no fallback here.
        return element.GetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Same lookup as the Get form above, but routed to the Try helper and typed as a nullable
    /// enum, so callers have to handle a null result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval? TryGetEnergyDataIntervalFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Reads a list of values from child elements named propertyName; the result is typed as a
    /// read-only list rather than an array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval> GetEnergyDataIntervalArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Try counterpart of the list reader; its list result type is nullable.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>? TryGetEnergyDataIntervalArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// The attribute forms mirror the element forms but read from attributes of element instead of
    /// child elements, with the same "ns" fallback for the prefix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval GetEnergyDataIntervalFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromAttribute<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval? TryGetEnergyDataIntervalFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromAttribute<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval> GetEnergyDataIntervalArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromAttribute<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Nullable-list attribute reader, the last of the four Get/Try, single/list attribute
    /// combinations.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>? TryGetEnergyDataIntervalArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromAttribute<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyDataInterval>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
