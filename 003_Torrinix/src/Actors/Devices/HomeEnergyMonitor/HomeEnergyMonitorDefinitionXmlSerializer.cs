/*
 * Adds XmlElement extension methods that build HomeEnergyMonitorDefinition records from XML. Every
 * method fills in missing arguments the same way: the prefix defaults to "ns", and the namespace
 * manager defaults to one from DefaultNamespaceManager that binds "ns" to the 2030.5 namespace.
 * The single-element overload calls the internal XML constructor. The other overloads give that
 * overload as the converter to the generic element helpers, which find the named child or
 * children.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

public static class HomeEnergyMonitorDefinitionXmlSerializer
{
    /// <summary>
    /// Calling with only an element uses prefix "ns" and a manager built from that element. Because
    /// ?? short-circuits, no manager is built when the caller supplies one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorDefinition GetHomeEnergyMonitorDefinitionFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new HomeEnergyMonitorDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The default manager is built from the outer element before the helper looks up propertyName.
    /// The same prefix and manager are then handed to the helper along with the converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorDefinition GetHomeEnergyMonitorDefinitionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), HomeEnergyMonitorDefinitionXmlSerializer.GetHomeEnergyMonitorDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeEnergyMonitorDefinition TryGetHomeEnergyMonitorDefinitionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), HomeEnergyMonitorDefinitionXmlSerializer.GetHomeEnergyMonitorDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitorDefinition> GetHomeEnergyMonitorDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), HomeEnergyMonitorDefinitionXmlSerializer.GetHomeEnergyMonitorDefinitionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeEnergyMonitorDefinition> TryGetHomeEnergyMonitorDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), HomeEnergyMonitorDefinitionXmlSerializer.GetHomeEnergyMonitorDefinitionFromElement);
}
