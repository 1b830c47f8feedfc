/*
 * Extension methods that build SetDisplayMessageRequestMessage instances from XmlElement nodes,
 * one at a time or as lists. A missing prefix becomes "ns". A missing namespace manager is
 * replaced by one that DefaultNamespaceManager creates from "ns" and the IEEE 2030.5 namespace.
 * The single-element overload calls that type's XmlElement constructor. Each named-property
 * overload resolves the same defaults and then passes that method as a delegate to the matching
 * extension helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class SetDisplayMessageRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageRequestMessage GetSetDisplayMessageRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The manager is built only when nsmgr is null, since ?? short-circuits. Supplying a
        // prefix but no manager pairs that prefix with a manager requested for "ns".
        return new SetDisplayMessageRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageRequestMessage GetSetDisplayMessageRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDisplayMessageRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageRequestMessage TryGetSetDisplayMessageRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Differs from the Get form only in calling TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDisplayMessageRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageRequestMessage> GetSetDisplayMessageRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDisplayMessageRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageRequestMessage> TryGetSetDisplayMessageRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Differs from the array form above only in calling TryGetObjectArrayFromElement.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDisplayMessageRequestMessageFromElement);
    }
}
