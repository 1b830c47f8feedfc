/*
 * Extension methods on XmlElement that build AddDeviceRequest records from XML. Every overload
 * fills in missing arguments the same way: a null prefix becomes ns, and a null namespace manager
 * becomes one from DefaultNamespaceManager that binds ns to urn:ieee:std:2030.5:ns. The overload
 * without a propertyName calls the record's XML constructor. The others pass it as the converter
 * to the shared single, optional, list and optional-list helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddDeviceRequestXmlSerializer
{
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest GetAddDeviceRequestFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // For example, a call with only an element reaches the constructor with prefix ns and a
        // manager mapping ns to urn:ieee:std:2030.5:ns.
        return new global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest (
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns")
        );
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest GetAddDeviceRequestFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // Prefix and manager are resolved here before the helper runs, so the converter it invokes
        // always receives non-null values.
        return xmlElement.GetObjectFromElement (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
            GetAddDeviceRequestFromElement
        );
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest TryGetAddDeviceRequestFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // Uses the same defaults as above; only the helper differs, TryGetObjectFromElement
        // instead of GetObjectFromElement.
        return xmlElement.TryGetObjectFromElement (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
            GetAddDeviceRequestFromElement
        );
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest> GetAddDeviceRequestArrayFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // The prefix and manager are resolved once per call, before the list helper receives the
        // converter.
        return xmlElement.GetObjectArrayFromElement (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
            GetAddDeviceRequestFromElement
        );
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddDeviceRequest> TryGetAddDeviceRequestArrayFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // This is the optional form of the list read, with the same defaults and the same
        // converter.
        return xmlElement.TryGetObjectArrayFromElement (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
            GetAddDeviceRequestFromElement
        );
    }
}
