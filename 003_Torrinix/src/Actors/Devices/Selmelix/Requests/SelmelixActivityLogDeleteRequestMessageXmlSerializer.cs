/*
 * Turns XmlElement input into SelmelixActivityLogDeleteRequestMessage values, from the element
 * itself, from a named property, or as a list. Every method first resolves defaultPrefix and nsmgr
 * with the null-coalescing operator, so a caller can leave both out. It then either calls the
 * message's XML constructor or delegates to the GetObjectFromElement family of helpers with this
 * class's reader.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Extension methods that build SelmelixActivityLogDeleteRequestMessage from XML. Each overload
/// supplies the same defaults: prefix "ns" and a namespace manager that maps "ns" to the IEEE
/// 2030.5 namespace.
/// </summary>
public static class SelmelixActivityLogDeleteRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequestMessage GetSelmelixActivityLogDeleteRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // For example, calling this with only an element passes prefix "ns" and a manager built
        // from that element for "ns". Passing only a manager keeps that manager but still uses
        // prefix "ns".
        return new SelmelixActivityLogDeleteRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequestMessage GetSelmelixActivityLogDeleteRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The method group passed last is this class's reader, which the helper calls to build
        // each message.
        return xmlElement.GetObjectFromElement<SelmelixActivityLogDeleteRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequestMessage TryGetSelmelixActivityLogDeleteRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Passes the same arguments as the Get form; any difference in outcome comes from
        // TryGetObjectFromElement alone.
        return xmlElement.TryGetObjectFromElement<SelmelixActivityLogDeleteRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteRequestMessage> GetSelmelixActivityLogDeleteRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // DefaultNamespaceManager is invoked on every call where nsmgr is null. Callers reading
        // many lists can pass one manager and skip that work.
        return xmlElement.GetObjectArrayFromElement<SelmelixActivityLogDeleteRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteRequestMessage> TryGetSelmelixActivityLogDeleteRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement<SelmelixActivityLogDeleteRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteRequestMessageFromElement);
    }
}
