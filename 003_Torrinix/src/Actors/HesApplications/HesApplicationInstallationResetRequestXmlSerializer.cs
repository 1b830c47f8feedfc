/*
 * Extension methods that read HesApplicationInstallationResetRequest records from XmlElement
 * nodes: from the element itself, from a named child, or from a list of named children. Each
 * overload replaces a null prefix with "ns". It replaces a null namespace manager with one from
 * DefaultNamespaceManager that binds "ns" to the same namespace URI the record declares in its
 * XmlType attribute. The record's XML constructor then reads the "id" child as a Guid using that
 * prefix and manager.
 */
#nullable enable
using Torrinix.Graph;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationInstallationResetRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequest GetHesApplicationInstallationResetRequestFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // With default arguments, a call such as
        // element.GetHesApplicationInstallationResetRequestFromElement() reaches the constructor
        // with prefix "ns" and a manager from DefaultNamespaceManager for urn:ieee:std:2030.5:ns.
        // A caller-supplied manager skips DefaultNamespaceManager entirely, since ?? evaluates its
        // right side only on null.
        return new HesApplicationInstallationResetRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequest GetHesApplicationInstallationResetRequestFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr)
                => new HesApplicationInstallationResetRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequest? TryGetHesApplicationInstallationResetRequestFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr)
                => new HesApplicationInstallationResetRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequest> GetHesApplicationInstallationResetRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // The explicit reference cast returns the helper's collection without copying it.
        return (IReadOnlyList<HesApplicationInstallationResetRequest>)xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr)
                => new HesApplicationInstallationResetRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequest>? TryGetHesApplicationInstallationResetRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // The nullable cast lets a null from the helper pass through as the result.
        return (IReadOnlyList<HesApplicationInstallationResetRequest>?)xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr)
                => new HesApplicationInstallationResetRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }
}
