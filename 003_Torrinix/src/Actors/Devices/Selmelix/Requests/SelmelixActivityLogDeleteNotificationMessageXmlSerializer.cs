/*
 * Builds SelmelixActivityLogDeleteNotificationMessage values from XmlElement input, either from
 * the element itself or from a named property, singly or as a list. Each overload first resolves
 * the optional prefix and namespace manager. It then calls the internal XML constructor directly,
 * or passes the resolved settings and this class's reader method group to the GetObjectFromElement
 * family of helpers.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// XML readers for SelmelixActivityLogDeleteNotificationMessage. Defaults are prefix "ns" and a
/// manager bound to the IEEE 2030.5 namespace, matching what ToXmlAsync writes.
/// </summary>
public static class SelmelixActivityLogDeleteNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteNotificationMessage GetSelmelixActivityLogDeleteNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The two defaults are chosen independently. With defaultPrefix "p" and a null nsmgr, the
        // constructor gets prefix "p" and a manager built for "ns", so a caller who changes the
        // prefix also supplies a manager that binds it.
        return new SelmelixActivityLogDeleteNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteNotificationMessage GetSelmelixActivityLogDeleteNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // DefaultNamespaceManager runs only when nsmgr is null, because ?? does not evaluate its
        // right side otherwise. The method group passed last is the reader the helper uses for
        // each message.
        return xmlElement.GetObjectFromElement<SelmelixActivityLogDeleteNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteNotificationMessage TryGetSelmelixActivityLogDeleteNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Takes the same inputs as the Get overload; only the helper differs, and that helper
        // defines what happens when the property is absent.
        return xmlElement.TryGetObjectFromElement<SelmelixActivityLogDeleteNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteNotificationMessage> GetSelmelixActivityLogDeleteNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The array helpers receive the same resolved prefix, manager and reader, so single reads
        // and list reads agree on namespaces.
        return xmlElement.GetObjectArrayFromElement<SelmelixActivityLogDeleteNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteNotificationMessage> TryGetSelmelixActivityLogDeleteNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement<SelmelixActivityLogDeleteNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogDeleteNotificationMessageFromElement);
    }
}
