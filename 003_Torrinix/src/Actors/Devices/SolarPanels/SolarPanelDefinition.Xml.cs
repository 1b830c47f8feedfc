/*
 * Builds SolarPanelDefinition records from XML DOM elements. When the caller omits them, the
 * prefix defaults to "ns" and the namespace manager to the result of DefaultNamespaceManager("ns",
 * "urn:ieee:std:2030.5:ns") on the element; this is the same namespace named in the record's
 * XmlType attribute. The named-property overloads pass GetSolarPanelDefinitionFromElement to
 * generic object helpers as the per-item factory, so nested records come from the record's
 * internal XML constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.SolarPanels;

namespace Torrinix.Actors.Devices.SolarPanels;
public static class SolarPanelDefinitionXmlSerializer
{
    /// <summary>
    /// Both defaults are resolved here before the constructor runs, so on this path the internal
    /// XML constructor never sees a null prefix or a null manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelDefinition GetSolarPanelDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return new SolarPanelDefinition(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// The defaults are computed once per call and forwarded along with the factory.
    /// DefaultNamespaceManager runs again on every call where nsmgr is null, so callers that read
    /// many properties can pass one manager in and reuse it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelDefinition GetSolarPanelDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelDefinition? TryGetSolarPanelDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement<SolarPanelDefinition>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelDefinition> GetSolarPanelDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return (IReadOnlyList<SolarPanelDefinition>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelDefinition>? TryGetSolarPanelDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return (IReadOnlyList<SolarPanelDefinition>?)xmlElement.TryGetObjectArrayFromElement<SolarPanelDefinition>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarPanelDefinitionFromElement);
    }
}
