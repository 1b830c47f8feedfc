/*
 * Reads ElectricVehicleConfigurationRequestMessage values out of XML elements, one at a time or as
 * read-only lists. Before anything else, each of the six methods replaces a missing prefix with
 * "ns" and a missing namespace manager with one built by DefaultNamespaceManager for ns and
 * urn:ieee:std:2030.5:ns. The first method is the only one that constructs an instance. The others
 * give it, along with the resolved prefix and manager, to the matching shared XML helper as the
 * converter for a named child or a list of children.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Requests;

public static class ElectricVehicleConfigurationRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationRequestMessage
                  GetElectricVehicleConfigurationRequestMessageFromElement(this System.Xml.XmlElement xmlElement,
                                                                           string? defaultPrefix = null,
                                                                           System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // For example, calling with only xmlElement gives the constructor the prefix "ns" and a
        // new manager that maps ns to urn:ieee:std:2030.5:ns, while a caller-supplied manager is
        // passed unchanged.
        return new ElectricVehicleConfigurationRequestMessage(xmlElement, 
                                                              defaultPrefix ?? "ns", 
                                                              nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// propertyName is handed to the helper along with the single-element overload as the
    /// converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationRequestMessage
                  GetElectricVehicleConfigurationRequestMessageFromElement(this System.Xml.XmlElement xmlElement,
                                                                           string                     propertyName,
                                                                           string? defaultPrefix = null,
                                                                           System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName,
                                               defaultPrefix ?? "ns",
                                               nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                               GetElectricVehicleConfigurationRequestMessageFromElement);
    }

    /// <summary>
    /// Same as the named Get overload, except that it calls TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationRequestMessage
                  TryGetElectricVehicleConfigurationRequestMessageFromElement(this System.Xml.XmlElement xmlElement,
                                                                              string                     propertyName,
                                                                              string? defaultPrefix = null,
                                                                              System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName,
                                                  defaultPrefix ?? "ns",
                                                  nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                  GetElectricVehicleConfigurationRequestMessageFromElement);
    }

    /// <summary>
    /// Returns the helper's list; each item is produced by the single-element overload with the
    /// resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationRequestMessage>
                  GetElectricVehicleConfigurationRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                                                                                string propertyName,
                                                                                string? defaultPrefix = null,
                                                                                System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName,
                                                    defaultPrefix ?? "ns",
                                                    nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetElectricVehicleConfigurationRequestMessageFromElement);
    }

    /// <summary>
    /// List counterpart of the Try overload, routed through TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationRequestMessage>
                  TryGetElectricVehicleConfigurationRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                                                                                   string propertyName,
                                                                                   string? defaultPrefix = null,
                                                                                   System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                       defaultPrefix ?? "ns",
                                                       nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                       GetElectricVehicleConfigurationRequestMessageFromElement);
    }
}
