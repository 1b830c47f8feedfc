/*
 * Extension methods that build SolarPanel records from XML elements, following the same pattern as
 * SolarPanelConfigurationXmlSerializer. A null prefix becomes "ns", and a null manager is replaced
 * by one from DefaultNamespaceManager for "ns" and the 2030.5 namespace. The named overloads hand
 * these values, with the element-only overload as the factory, to shared helpers.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class SolarPanelXmlSerializer
{
    /// <summary>
    /// Calls the internal XML constructor, where the base reads its fields before Configuration is
    /// read from the "configuration" child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanel GetSolarPanelFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanel GetSolarPanelFromElement(
        this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanel TryGetSolarPanelFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelFromElement);

    /// <summary>
    /// The Get and Try array overloads differ only in the helper they call; what happens for a
    /// missing property is decided there.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanel> GetSolarPanelArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanel> TryGetSolarPanelArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelFromElement);
}
