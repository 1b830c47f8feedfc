/*
 * Extension methods that build SetDisplayMessageNotificationMessage instances from XmlElement
 * nodes, one at a time or as lists. When the caller gives no prefix, it becomes "ns". When no
 * namespace manager is given, one is made by DefaultNamespaceManager from "ns" and the IEEE 2030.5
 * namespace, the same namespace the record writes in ToXmlAsync. The single-element overload calls
 * the internal constructor. Each named-property overload resolves these defaults first and then
 * passes that method as a delegate to the matching extension helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class SetDisplayMessageNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageNotificationMessage GetSetDisplayMessageNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Because ?? short-circuits, the default manager is built only when nsmgr is null. A
        // custom prefix passed without a manager is paired with a manager requested for "ns".
        return new SetDisplayMessageNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageNotificationMessage GetSetDisplayMessageNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDisplayMessageNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageNotificationMessage TryGetSetDisplayMessageNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Uses the same defaults as above and differs from the Get form only in calling
        // TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDisplayMessageNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageNotificationMessage> GetSetDisplayMessageNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDisplayMessageNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageNotificationMessage> TryGetSetDisplayMessageNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Differs from the array form above only in calling TryGetObjectArrayFromElement.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDisplayMessageNotificationMessageFromElement);
    }
}
