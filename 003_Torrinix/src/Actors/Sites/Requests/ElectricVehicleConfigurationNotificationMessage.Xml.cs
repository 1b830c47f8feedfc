/*
 * Extension methods that build ElectricVehicleConfigurationNotificationMessage values from XML
 * elements, singly or as read-only lists, with optional prefix and namespace-manager arguments.
 * Each method replaces a null defaultPrefix with "ns" and a null nsmgr with one from
 * DefaultNamespaceManager for "ns" and the IEEE 2030.5 namespace urn:ieee:std:2030.5:ns. The first
 * method calls the internal XML constructor. The named and list forms hand that method to the
 * shared element helpers as the per-element reader, together with the resolved prefix and manager.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Requests;

public static class ElectricVehicleConfigurationNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationNotificationMessage
                  GetElectricVehicleConfigurationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement,
                                                                                string? defaultPrefix  = null,
                                                                                System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The null checks let direct callers leave out both arguments; a supplied prefix or
        // manager is passed to the constructor unchanged.
        return new ElectricVehicleConfigurationNotificationMessage(xmlElement, 
                                                                   defaultPrefix ?? "ns", 
                                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// The resolved prefix and manager go to the helper together with the single-element overload,
    /// which does the conversion; for example, passing only propertyName yields prefix "ns" and a
    /// manager mapping ns to urn:ieee:std:2030.5:ns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationNotificationMessage
                  GetElectricVehicleConfigurationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement,
                                                                                string                     propertyName,
                                                                                string? defaultPrefix = null,
                                                                                System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName,
                                               defaultPrefix ?? "ns",
                                               nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                               GetElectricVehicleConfigurationNotificationMessageFromElement);
    }

    /// <summary>
    /// Identical to the named overload except that TryGetObjectFromElement is called; how an absent
    /// child is handled belongs to that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationNotificationMessage
                  TryGetElectricVehicleConfigurationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement,
                                                                                   string                     propertyName,
                                                                                   string? defaultPrefix = null,
                                                                                   System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName,
                                                  defaultPrefix ?? "ns",
                                                  nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                  GetElectricVehicleConfigurationNotificationMessageFromElement);
    }

    /// <summary>
    /// Returns the helper's read-only list, whose entries are converted by the single-element
    /// overload using the same resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationNotificationMessage>
                  GetElectricVehicleConfigurationNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                                                                                     string propertyName,
                                                                                     string? defaultPrefix = null,
                                                                                     System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName,
                                                    defaultPrefix ?? "ns",
                                                    nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetElectricVehicleConfigurationNotificationMessageFromElement);
    }

    /// <summary>
    /// Array counterpart of the Try form, routed through TryGetObjectArrayFromElement with the same
    /// defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationNotificationMessage>
                  TryGetElectricVehicleConfigurationNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                                                                                        string propertyName,
                                                                                        string? defaultPrefix = null,
                                                                                        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                       defaultPrefix ?? "ns",
                                                       nsmgr  ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                       GetElectricVehicleConfigurationNotificationMessageFromElement);
    }
}
