/*
 * Builds SolarPanelMetadata records from XML DOM elements in the IEEE 2030.5 namespace. A missing
 * prefix falls back to "ns", and a missing namespace manager falls back to
 * DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns") on the element. The named-property
 * overloads pass GetSolarPanelMetadataFromElement to the generic element helpers as the factory,
 * so each nested item is built by the record's XML constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.SolarPanels;

namespace Torrinix.Actors.Devices.SolarPanels;
public static class SolarPanelMetadataXmlSerializer
{
    /// <summary>
    /// Example: called with no optional arguments, the record is built with prefix "ns" and a
    /// default manager. Passing a custom manager together with a null prefix still uses "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelMetadata GetSolarPanelMetadataFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return new SolarPanelMetadata(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelMetadata GetSolarPanelMetadataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelMetadataFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelMetadata? TryGetSolarPanelMetadataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement<SolarPanelMetadata>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelMetadataFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelMetadata> GetSolarPanelMetadataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return (IReadOnlyList<SolarPanelMetadata>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelMetadataFromElement);
    }

    /// <summary>
    /// The default manager is derived from this outer element, not from each list item. This Try
    /// form declares a nullable list, unlike GetSolarPanelMetadataArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelMetadata>? TryGetSolarPanelMetadataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return (IReadOnlyList<SolarPanelMetadata>?)xmlElement.TryGetObjectArrayFromElement<SolarPanelMetadata>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelMetadataFromElement);
    }
}
