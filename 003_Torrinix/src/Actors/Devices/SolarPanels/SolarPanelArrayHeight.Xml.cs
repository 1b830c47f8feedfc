/*
 * Reads SolarPanelArrayHeight values from System.Xml DOM elements, either from child elements or
 * from attributes, through generic string-enum XML helpers that take the enum as a type argument.
 * Every overload that names a property also takes a nullable prefix and a namespace manager. A
 * null prefix is replaced by "ns" before the call, so on these paths the helper never receives a
 * null prefix to resolve the property name with. The element and attribute families mirror each
 * other: a single value, a nullable Try single value, and list forms, with each list cast to
 * IReadOnlyList.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.SolarPanels;

namespace Torrinix.Actors.Devices.SolarPanels;
public static class SolarPanelArrayHeightXmlSerializer
{
    /// <summary>
    /// Parses the element itself rather than a named child, so no prefix or namespace manager is
    /// needed for this overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelArrayHeight GetSolarPanelArrayHeightFromElement(this XmlElement element)
    {
        return element.GetStringEnumFromElement<SolarPanelArrayHeight>();
    }

    /// <summary>
    /// Example: a null defaultPrefix reaches the helper as "ns", while "p" passes through
    /// unchanged. The nsmgr argument is forwarded exactly as given and gets no default here, unlike
    /// the SolarPanelDefinition and SolarPanelMetadata readers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelArrayHeight GetSolarPanelArrayHeightFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromElement<SolarPanelArrayHeight>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelArrayHeight? TryGetSolarPanelArrayHeightFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromElement<SolarPanelArrayHeight>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelArrayHeight> GetSolarPanelArrayHeightArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return (IReadOnlyList<SolarPanelArrayHeight>)element.GetStringEnumArrayFromElement<SolarPanelArrayHeight>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelArrayHeight> TryGetSolarPanelArrayHeightArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return (IReadOnlyList<SolarPanelArrayHeight>)element.TryGetStringEnumArrayFromElement<SolarPanelArrayHeight>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// The attribute variants pass the prefix by position rather than by name, but they apply the
    /// same "ns" fallback. As a result, element and attribute reads of one property share the same
    /// prefix handling.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelArrayHeight GetSolarPanelArrayHeightFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromAttribute<SolarPanelArrayHeight>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelArrayHeight? TryGetSolarPanelArrayHeightFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromAttribute<SolarPanelArrayHeight>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelArrayHeight> GetSolarPanelArrayHeightArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return (IReadOnlyList<SolarPanelArrayHeight>)element.GetStringEnumArrayFromAttribute<SolarPanelArrayHeight>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelArrayHeight> TryGetSolarPanelArrayHeightArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return (IReadOnlyList<SolarPanelArrayHeight>)element.TryGetStringEnumArrayFromAttribute<SolarPanelArrayHeight>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
