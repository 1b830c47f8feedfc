/*
 * Extension methods that rebuild AddDeviceCertificateRequestMessage instances from an XmlElement,
 * singly or as lists, from the element itself or a named child. Each one fills in defaults before
 * any reading: a null prefix becomes "ns", and a null namespace manager is replaced by one from
 * DefaultNamespaceManager for prefix "ns" and the urn:ieee:std:2030.5:ns namespace. The
 * property-based overloads hand the first method to the Torrinix XML helpers as the per-element
 * converter.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

public static class AddDeviceCertificateRequestMessageXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // The two defaults are chosen separately. With defaultPrefix "x" and nsmgr null, the
        // constructor receives "x", but the manager is still created for "ns".
        return new AddDeviceCertificateRequestMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"));
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Finds the child named propertyName and converts it; the resolved prefix and manager go
        // to GetObjectFromElement along with the converter.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceCertificateRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage TryGetAddDeviceCertificateRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Try form of the same lookup; TryGetObjectFromElement decides what comes back when the
        // child is absent.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceCertificateRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Converts each item of the propertyName collection with the single-element method.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceCertificateRequestMessageFromElement);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceCertificateRequestMessage> TryGetAddDeviceCertificateRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // Try form of the list lookup, with the same defaults.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns",defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetAddDeviceCertificateRequestMessageFromElement);
    }
}
