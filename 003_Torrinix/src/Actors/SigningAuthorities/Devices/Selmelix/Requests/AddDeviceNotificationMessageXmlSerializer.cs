/*
 * Extension methods rebuilding AddDeviceNotificationMessage values from an XmlElement or a named
 * child, alone or as lists. Before any reading, each method replaces a null prefix with "ns". It
 * also replaces a null namespace manager with one from DefaultNamespaceManager for "ns" and
 * urn:ieee:std:2030.5:ns. The named-child variants then pass the first method to the Torrinix XML
 * helpers as their converter.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

public static class AddDeviceNotificationMessageXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage GetAddDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // A caller-supplied prefix does not change the default manager. With defaultPrefix "p" and
        // no nsmgr, "p" reaches the constructor while the manager is built for "ns".
        return new AddDeviceNotificationMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"));
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage GetAddDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Resolves defaults, then lets GetObjectFromElement locate propertyName and convert it.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceNotificationMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage TryGetAddDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Same as above but through TryGetObjectFromElement, which decides what a missing child
        // yields.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceNotificationMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // List of children under propertyName, each converted with the single-element method.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceNotificationMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceNotificationMessage> TryGetAddDeviceNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Try form of the list read, with the same defaults.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceNotificationMessageFromElement);
    }
}
