/*
 * Extension methods on XmlElement that build FirmwareStatusNotificationRequestMessage records from
 * XML, following the same pattern as the JSON helpers. Each method resolves its defaults first: a
 * null prefix becomes "ns", and a null namespace manager is taken from the element's
 * DefaultNamespaceManager. As a result, callers may pass neither. The element-only overload calls
 * the record's internal XML constructor. The property and array variants hand that overload,
 * together with the resolved prefix and manager, to the generic FromElement helpers.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class FirmwareStatusNotificationRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationRequestMessage GetFirmwareStatusNotificationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are applied here too, so a direct call with nulls still gives the
        // constructor a prefix and a manager.
        return new FirmwareStatusNotificationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationRequestMessage GetFirmwareStatusNotificationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareStatusNotificationRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationRequestMessage TryGetFirmwareStatusNotificationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareStatusNotificationRequestMessageFromElement);
    }

    /// <summary>
    /// Every array variant needs a propertyName; no overload reads the element itself as the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationRequestMessage> GetFirmwareStatusNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareStatusNotificationRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationRequestMessage> TryGetFirmwareStatusNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The only difference from the Get array form is the helper called,
        // TryGetObjectArrayFromElement.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareStatusNotificationRequestMessageFromElement);
    }
}
