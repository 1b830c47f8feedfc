/*
 * Adds extension methods that read ChargingRateUnit values from JSON and XML, one at a time or as
 * read-only lists. Each method forwards to a generic string-enum helper from the shared
 * extensions, so the unit text is parsed in those helpers and not here. The XML class reads from
 * child elements and from attributes. Unlike the object readers, it defaults only the prefix to
 * "ns" and forwards the namespace manager exactly as given, which may be null.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class ChargingRateUnitJsonSerializer
{
    /// <summary>
    /// Reads the unit from the element itself instead of from a named property. The other JSON
    /// overloads take the property to read as an argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingRateUnit GetChargingRateUnit(this JsonElement element)
        => element.GetStringEnum<ChargingRateUnit>();

    /// <summary>
    /// Forwards the property name unchanged to the string-enum helper. Nothing is checked here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingRateUnit GetChargingRateUnit(this JsonElement element, string propertyName)
        => element.GetStringEnum<ChargingRateUnit>(propertyName);

    /// <summary>
    /// This is the Try form of the named-property read. It forwards to the Try string-enum helper
    /// and returns a nullable unit.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingRateUnit? TryGetChargingRateUnit(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<ChargingRateUnit>(propertyName);

    /// <summary>
    /// The list forms mirror the single-value forms: one without a property name, one with a name,
    /// and one Try form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingRateUnit> GetChargingRateUnitArray(this JsonElement element)
        => element.GetStringEnumArray<ChargingRateUnit>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingRateUnit> GetChargingRateUnitArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<ChargingRateUnit>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingRateUnit>? TryGetChargingRateUnitArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<ChargingRateUnit>(propertyName);
}

public static class ChargingRateUnitXmlSerializer
{
    /// <summary>
    /// This is the only XML overload with no name, prefix or manager parameter. It reads from the
    /// given element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingRateUnit GetChargingRateUnitFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<ChargingRateUnit>();

    /// <summary>
    /// defaultPrefix and nsmgr have no default values, so callers must pass them, even if only as
    /// null. A null prefix becomes "ns", while a null manager is forwarded unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingRateUnit GetChargingRateUnitFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        => element.GetStringEnumFromElement<ChargingRateUnit>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// It matches the element read above, but it forwards to the Try helper and returns a nullable
    /// unit.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingRateUnit? TryGetChargingRateUnitFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        => element.TryGetStringEnumFromElement<ChargingRateUnit>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The element list forms use the same "ns" fallback and the same unchanged forwarding of the
    /// manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingRateUnit> GetChargingRateUnitArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        => element.GetStringEnumArrayFromElement<ChargingRateUnit>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingRateUnit>? TryGetChargingRateUnitArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        => element.TryGetStringEnumArrayFromElement<ChargingRateUnit>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The attribute variants mirror the element variants and use the same "ns" fallback, but they
    /// hand propertyName to the attribute helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingRateUnit GetChargingRateUnitFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        => element.GetStringEnumFromAttribute<ChargingRateUnit>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingRateUnit? TryGetChargingRateUnitFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        => element.TryGetStringEnumFromAttribute<ChargingRateUnit>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingRateUnit> GetChargingRateUnitArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        => element.GetStringEnumArrayFromAttribute<ChargingRateUnit>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// This is the last of the four attribute forms. Like the others, it forwards nsmgr as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingRateUnit>? TryGetChargingRateUnitArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<ChargingRateUnit>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
