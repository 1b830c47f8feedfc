/*
 * Adapts the generic XML string-enum readers to ChargingModeType as XmlElement extension methods.
 * A value can come from a child element or from an attribute, singly or as a list, in Get and Try
 * forms, and the Try form for one value returns ChargingModeType?. Every overload that takes a
 * prefix swaps a null prefix for "ns" before delegating. The nsmgr argument is forwarded exactly
 * as given, and no default manager is built here.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    public static class ChargingModeTypeXmlSerializer
    {
        /// <summary>
        /// Reads the enum from this element's own text, so no name, prefix or namespace manager
        /// takes part.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingModeType GetChargingModeTypeFromElement(this XmlElement element) => element.GetStringEnumFromElement<ChargingModeType>();
        /// <summary>
        /// Worked case: with propertyName "status" and a null defaultPrefix, the helper receives
        /// "status", "ns" and the caller's nsmgr, even if that nsmgr is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingModeType GetChargingModeTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<ChargingModeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingModeType? TryGetChargingModeTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<ChargingModeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingModeType> GetChargingModeTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<ChargingModeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingModeType> TryGetChargingModeTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<ChargingModeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// The attribute forms take the same name, prefix and manager as the element forms. They
        /// read propertyName from this element's attributes rather than from a child element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingModeType GetChargingModeTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<ChargingModeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingModeType? TryGetChargingModeTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<ChargingModeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingModeType> GetChargingModeTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<ChargingModeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingModeType> TryGetChargingModeTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<ChargingModeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
