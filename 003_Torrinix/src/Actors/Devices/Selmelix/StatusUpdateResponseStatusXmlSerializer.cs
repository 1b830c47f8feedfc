/*
 * Extension methods that read StatusUpdateResponseStatus enum values from XML, either from child
 * elements or from attributes of an element, singly or as lists. Every named reader turns a null
 * prefix into ns, passes the namespace manager on unchanged and forwards to a generic string-enum
 * helper. Unlike the object readers, none of these builds a default manager.
 */
#pragma warning disable CS8669

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class StatusUpdateResponseStatusXmlSerializer
    {
        /// <summary>
        /// Reads the enum from the element itself, with no name, prefix or manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static StatusUpdateResponseStatus GetStatusUpdateResponseStatusFromElement(this XmlElement element) => element.GetStringEnumFromElement<StatusUpdateResponseStatus>();
        /// <summary>
        /// A null nsmgr reaches the helper as null here, so prefix resolution depends on how that
        /// helper treats a missing manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static StatusUpdateResponseStatus GetStatusUpdateResponseStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumFromElement<StatusUpdateResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// The Try forms return a nullable enum for the caller to check, while the Get forms return
        /// a plain value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static StatusUpdateResponseStatus? TryGetStatusUpdateResponseStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumFromElement<StatusUpdateResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<StatusUpdateResponseStatus> GetStatusUpdateResponseStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumArrayFromElement<StatusUpdateResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<StatusUpdateResponseStatus> TryGetStatusUpdateResponseStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumArrayFromElement<StatusUpdateResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// From here on, the same pattern reads the value from an attribute named propertyName on
        /// the element rather than from a child element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static StatusUpdateResponseStatus GetStatusUpdateResponseStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumFromAttribute<StatusUpdateResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static StatusUpdateResponseStatus? TryGetStatusUpdateResponseStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumFromAttribute<StatusUpdateResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// The attribute list readers return IReadOnlyList results from the array helper, matching
        /// the element list readers above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<StatusUpdateResponseStatus> GetStatusUpdateResponseStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumArrayFromAttribute<StatusUpdateResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<StatusUpdateResponseStatus> TryGetStatusUpdateResponseStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumArrayFromAttribute<StatusUpdateResponseStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
