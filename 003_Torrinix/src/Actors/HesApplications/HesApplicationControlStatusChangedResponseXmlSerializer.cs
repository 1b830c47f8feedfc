/*
 * Extension methods that build HesApplicationControlStatusChangedResponse values from XmlElement
 * nodes: from the element itself, from a named child, or from a list of named children. Every
 * overload first fills in missing arguments. A missing prefix falls back to "ns". A missing
 * namespace manager falls back to one from DefaultNamespaceManager that binds "ns" to the IEEE
 * 2030.5 namespace URI. The named-child overloads pass a static lambda to a shared helper, and the
 * helper hands the prefix and manager back to that lambda for each element it converts.
 */
#nullable enable
using Torrinix.Graph;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationControlStatusChangedResponseXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlStatusChangedResponse GetHesApplicationControlStatusChangedResponseFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // Because ?? short-circuits, DefaultNamespaceManager runs only when no manager was passed.
        // With both arguments null, the constructor gets prefix "ns" and a manager that maps "ns"
        // to urn:ieee:std:2030.5:ns.
        return new HesApplicationControlStatusChangedResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlStatusChangedResponse GetHesApplicationControlStatusChangedResponseFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr)
                => new HesApplicationControlStatusChangedResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlStatusChangedResponse? TryGetHesApplicationControlStatusChangedResponseFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr)
                => new HesApplicationControlStatusChangedResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlStatusChangedResponse> GetHesApplicationControlStatusChangedResponseArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // The explicit reference cast copies nothing. It relies on the helper's return value
        // implementing IReadOnlyList of this type.
        return (IReadOnlyList<HesApplicationControlStatusChangedResponse>)xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr)
                => new HesApplicationControlStatusChangedResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlStatusChangedResponse>? TryGetHesApplicationControlStatusChangedResponseArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
    {
        // As in the non-Try array overload, the result is cast rather than copied, and a null
        // result passes through the nullable cast unchanged.
        return (IReadOnlyList<HesApplicationControlStatusChangedResponse>?)xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr)
                => new HesApplicationControlStatusChangedResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }
}
