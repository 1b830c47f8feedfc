/*
 * Reads ChargingPriority values from System.Xml DOM elements through extension methods that fix
 * the enum type on generic string-enum helpers. There are two families, FromElement and
 * FromAttribute, and each has a single, a nullable Try, a list and a Try-list form keyed by
 * propertyName. Every overload that takes a prefix replaces a null defaultPrefix with "ns" before
 * forwarding it, together with the caller's XmlNamespaceManager, so the helpers never receive a
 * null prefix.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class ChargingPriorityXmlSerializer
    {
/// <summary>
/// This is the only overload without a name, prefix or namespace manager, so the helper gets
/// nothing but the element it is called on, and the attribute family has no counterpart to it.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ChargingPriority GetChargingPriorityFromElement(this XmlElement element)
{
    return element.GetStringEnumFromElement<ChargingPriority>();
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ChargingPriority GetChargingPriorityFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    // For example, a null defaultPrefix is forwarded as "ns" and a defaultPrefix of "x" is
    // forwarded as "x"; propertyName and nsmgr go through unchanged beside it.
    return element.GetStringEnumFromElement<ChargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ChargingPriority? TryGetChargingPriorityFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumFromElement<ChargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ChargingPriority> GetChargingPriorityArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumArrayFromElement<ChargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ChargingPriority> TryGetChargingPriorityArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumArrayFromElement<ChargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

/// <summary>
/// Attribute reads take the same prefix fallback and namespace manager as element reads, so the two
/// families differ only in which helper they call.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ChargingPriority GetChargingPriorityFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumFromAttribute<ChargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ChargingPriority? TryGetChargingPriorityFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumFromAttribute<ChargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ChargingPriority> GetChargingPriorityArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumArrayFromAttribute<ChargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ChargingPriority> TryGetChargingPriorityArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumArrayFromAttribute<ChargingPriority>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
    }
}
