/*
 * Extension methods rebuilding AddDeviceRequestMessage values from XML, from the element itself or
 * a named child, singly or as lists. Each fills in a prefix of "ns" when none is given. When nsmgr
 * is null, each also supplies a manager from DefaultNamespaceManager for "ns" and
 * urn:ieee:std:2030.5:ns, so callers can pass only the element. Named-child overloads give the
 * first method to the Torrinix helpers as the converter.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

public static class AddDeviceRequestMessageXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage GetAddDeviceRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Prefix and manager default independently: passing defaultPrefix "q" without nsmgr gives
        // the constructor "q" but a manager built for "ns".
        return new AddDeviceRequestMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"));
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage GetAddDeviceRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // GetObjectFromElement locates propertyName and receives the resolved defaults along with
        // the converter.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage TryGetAddDeviceRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Try form; TryGetObjectFromElement decides what a missing child yields.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Reads a list under propertyName, with the single-element method as converter.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceRequestMessage> TryGetAddDeviceRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Try form of the list read, with the same defaults.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceRequestMessageFromElement);
    }
}
