/*
 * Adapts the generic XML string-enum readers to LogStatus as XmlElement extension methods. A value
 * can come from a child element or an attribute, singly or as a list, in Get and Try forms. Each
 * overload that takes a prefix swaps a null prefix for "ns" before delegating. The nsmgr argument
 * is forwarded unchanged, so unlike the record serializers, no default namespace manager is built
 * here.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    public static class LogStatusXmlSerializer
    {
        /// <summary>
        /// Reads the value from this element's own content, with no name or namespace lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatus GetLogStatusFromElement(this XmlElement element) => element.GetStringEnumFromElement<LogStatus>();
        /// <summary>
        /// Worked case: with propertyName "status" and a null defaultPrefix, the helper receives
        /// "status", "ns" and the caller's nsmgr as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatus GetLogStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<LogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatus? TryGetLogStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<LogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatus> GetLogStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<LogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatus> TryGetLogStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<LogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// From here on, the same arguments select an attribute named propertyName on this element
        /// rather than a child element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatus GetLogStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<LogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatus? TryGetLogStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<LogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatus> GetLogStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<LogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatus> TryGetLogStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<LogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
