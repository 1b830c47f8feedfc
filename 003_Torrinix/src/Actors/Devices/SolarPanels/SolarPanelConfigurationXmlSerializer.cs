/*
 * Extension methods that build SolarPanelConfiguration values from XML elements, one at a time or
 * as lists. Every overload first resolves its namespace inputs: a null prefix becomes "ns", and a
 * null manager is replaced by one from DefaultNamespaceManager for "ns" and the 2030.5 namespace.
 * As a result, a plain call such as element.GetSolarPanelConfigurationFromElement() needs no
 * setup. Overloads that take a property name pass the resolved values, with the element-only
 * overload as the factory, to the matching shared helper.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class SolarPanelConfigurationXmlSerializer
{
    /// <summary>
    /// This is the only overload that calls the constructor; the others reach it through the
    /// factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelConfiguration GetSolarPanelConfigurationFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelConfiguration GetSolarPanelConfigurationFromElement(
        this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelConfigurationFromElement);

    /// <summary>
    /// A caller-supplied manager is used unchanged. The fallback manager is built only when nsmgr
    /// is null, and a new one is built on each such call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelConfiguration TryGetSolarPanelConfigurationFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelConfigurationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelConfiguration> GetSolarPanelConfigurationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelConfigurationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelConfiguration> TryGetSolarPanelConfigurationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelConfigurationFromElement);
}
