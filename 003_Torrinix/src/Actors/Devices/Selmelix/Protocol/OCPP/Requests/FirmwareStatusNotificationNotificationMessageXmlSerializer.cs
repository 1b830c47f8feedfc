/*
 * Extension methods on XmlElement that build FirmwareStatusNotificationNotificationMessage records
 * from XML, in parallel with the JSON helpers. Before doing any work, each method fills in
 * defaults. A null prefix becomes "ns", and a null namespace manager is replaced by the element's
 * DefaultNamespaceManager, so callers may omit both. The element-only overload calls the record's
 * internal XML constructor. The property and array variants pass that overload as the factory to
 * the generic FromElement helpers, together with the resolved prefix and manager.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class FirmwareStatusNotificationNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationNotificationMessage GetFirmwareStatusNotificationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved here as well, so a direct call that passes null for either
        // argument still reaches the constructor with "ns" and a namespace manager.
        return new FirmwareStatusNotificationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationNotificationMessage GetFirmwareStatusNotificationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareStatusNotificationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationNotificationMessage TryGetFirmwareStatusNotificationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The only difference from the Get form is the helper called, TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareStatusNotificationNotificationMessageFromElement);
    }

    /// <summary>
    /// Unlike the JSON side, every array variant here requires a propertyName; no overload treats
    /// the element itself as the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationNotificationMessage> GetFirmwareStatusNotificationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareStatusNotificationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationNotificationMessage> TryGetFirmwareStatusNotificationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareStatusNotificationNotificationMessageFromElement);
    }
}
