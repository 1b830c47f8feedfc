/*
 * Exposes FirmwareStatusNotificationRequest parsing as XmlElement extension methods. Each overload
 * fills in defaults first: a null prefix becomes "ns", and a null nsmgr is replaced by one that
 * DefaultNamespaceManager builds from "ns" and the namespace in the record's XmlType, so callers
 * can omit both. The first overload parses an element into a record. The other overloads pass it
 * as the per-element parser to the generic object and array helpers.
 */
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    public static class FirmwareStatusNotificationRequestXmlSerializer
    {
        /// <summary>
        /// A null element yields null, and this check comes before DefaultNamespaceManager would be
        /// called on it. Otherwise the element itself is parsed as the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareStatusNotificationRequest GetFirmwareStatusNotificationRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement == null ? null : new FirmwareStatusNotificationRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// Here DefaultNamespaceManager is called on xmlElement with no null check, unlike the
        /// overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareStatusNotificationRequest GetFirmwareStatusNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationRequestFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareStatusNotificationRequest TryGetFirmwareStatusNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationRequestFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareStatusNotificationRequest> GetFirmwareStatusNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationRequestFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareStatusNotificationRequest> TryGetFirmwareStatusNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationRequestFromElement);
    }
}
