/*
 * Extension methods that turn XML elements into
 * SelmelixFirmwareStatusNotificationNotificationMessage instances. The overload without a property
 * name builds one message directly from the element through its XML constructor. Every other
 * overload hands a property name, prefix and namespace manager to a shared helper, together with
 * that first overload as the parser. When the caller passes null, all overloads fall back to the
 * prefix "ns" and a namespace manager for "urn:ieee:std:2030.5:ns", so a caller can pass only the
 * element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixFirmwareStatusNotificationNotificationMessageXmlSerializer
{

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationNotificationMessage GetSelmelixFirmwareStatusNotificationNotificationMessageFromElement(
       this XmlElement xmlElement,
       string defaultPrefix = null,
       XmlNamespaceManager nsmgr = null)
    {

        // Each fallback uses ??, so a prefix or manager supplied by the caller is kept as it is,
        // and the default manager is built only when none is given.
        return new SelmelixFirmwareStatusNotificationNotificationMessage(xmlElement, defaultPrefix ?? "ns",
                                                           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationNotificationMessage GetSelmelixFirmwareStatusNotificationNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // The parsing overload goes in as a callback, so the helper only has to locate the element
        // named propertyName and leaves building the message to this class.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixFirmwareStatusNotificationNotificationMessageFromElement);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixFirmwareStatusNotificationNotificationMessage TryGetSelmelixFirmwareStatusNotificationNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Differs from the overload above only in calling TryGetObjectFromElement, so that helper
        // decides how a missing property is handled.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixFirmwareStatusNotificationNotificationMessageFromElement);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixFirmwareStatusNotificationNotificationMessage> GetSelmelixFirmwareStatusNotificationNotificationMessageArrayFromElement(
       this XmlElement xmlElement,
       string propertyName,
       string defaultPrefix = null,
       XmlNamespaceManager nsmgr = null)
    {
        // Returns a read-only list from GetObjectArrayFromElement, which receives the same
        // callback, prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                     nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixFirmwareStatusNotificationNotificationMessageFromElement);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixFirmwareStatusNotificationNotificationMessage> TryGetSelmelixFirmwareStatusNotificationNotificationMessageArrayFromElement(
       this XmlElement xmlElement,
       string propertyName,
       string defaultPrefix = null,
       XmlNamespaceManager nsmgr = null)
    {
        // Try counterpart of the list overload; like the single-item pair, the two differ only in
        // the helper they call.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                     nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixFirmwareStatusNotificationNotificationMessageFromElement);
    }
}
