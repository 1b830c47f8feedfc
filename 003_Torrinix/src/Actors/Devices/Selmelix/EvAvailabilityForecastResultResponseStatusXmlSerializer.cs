/*
 * Maps XML content onto the EvAvailabilityForecastResultResponseStatus enum by wrapping generic
 * string-enum helpers as typed extension methods on XmlElement. Element and attribute sources each
 * get a Get, a nullable Try, a list and a Try-list variant, and one parameterless element reader
 * works on the receiver itself. The calls are independent and keep no state. Each prefixed
 * overload first resolves the prefix, substituting "ns" for null, and then hands the name, the
 * prefix and nsmgr to the helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class EvAvailabilityForecastResultResponseStatusXmlSerializer
    {
/// <summary>
/// Takes no property name, prefix or namespace manager, so the helper receives only the element
/// itself; the named overloads below are the ones that locate a value by propertyName.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static EvAvailabilityForecastResultResponseStatus GetEvAvailabilityForecastResultResponseStatusFromElement(this XmlElement element)
{
    return element.GetStringEnumFromElement<EvAvailabilityForecastResultResponseStatus>();
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static EvAvailabilityForecastResultResponseStatus GetEvAvailabilityForecastResultResponseStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumFromElement<EvAvailabilityForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

/// <summary>
/// Declared to return a nullable status, so null is a possible result here, while the Get overload
/// above always yields a non-nullable enum value.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static EvAvailabilityForecastResultResponseStatus? TryGetEvAvailabilityForecastResultResponseStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumFromElement<EvAvailabilityForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<EvAvailabilityForecastResultResponseStatus> GetEvAvailabilityForecastResultResponseStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumArrayFromElement<EvAvailabilityForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

/// <summary>
/// Its declared return is a non-nullable IReadOnlyList, the same type as the Get-list form, so the
/// Try variant does not signal an absent value through a null list type.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<EvAvailabilityForecastResultResponseStatus> TryGetEvAvailabilityForecastResultResponseStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumArrayFromElement<EvAvailabilityForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

/// <summary>
/// The attribute variants pass propertyName to the attribute helper rather than the element one;
/// the prefix fallback is identical, so a null defaultPrefix again becomes "ns".
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static EvAvailabilityForecastResultResponseStatus GetEvAvailabilityForecastResultResponseStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumFromAttribute<EvAvailabilityForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static EvAvailabilityForecastResultResponseStatus? TryGetEvAvailabilityForecastResultResponseStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumFromAttribute<EvAvailabilityForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<EvAvailabilityForecastResultResponseStatus> GetEvAvailabilityForecastResultResponseStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumArrayFromAttribute<EvAvailabilityForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

/// <summary>
/// Mirrors the Try-list element read above, with the same argument order and prefix substitution,
/// but calls the attribute helper.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<EvAvailabilityForecastResultResponseStatus> TryGetEvAvailabilityForecastResultResponseStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumArrayFromAttribute<EvAvailabilityForecastResultResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
    }
}
