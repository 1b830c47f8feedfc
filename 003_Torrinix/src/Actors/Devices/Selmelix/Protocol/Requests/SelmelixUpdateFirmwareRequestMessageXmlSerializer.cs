/*
 * Turns XmlElement nodes into SelmelixUpdateFirmwareRequestMessage values. Each overload resolves
 * the prefix and namespace manager before anything else. The element-level overload then
 * constructs the message, whose constructor reads the nested "request" element with that same
 * prefix and manager. The property overloads instead give the element-level method group to a
 * shared helper as the reader. The fallback manager is always created for "ns", even when a
 * different prefix is passed, so prefix "x" with no manager pairs "x" with a manager made for
 * "ns".
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// Extension methods that read a SelmelixUpdateFirmwareRequestMessage from XML. The default prefix
    /// is "ns", and the default namespace manager binds "ns" to the IEEE 2030.5 namespace.
    /// </summary>
    public static class SelmelixUpdateFirmwareRequestMessageXmlSerializer
    {

        /// <summary>
        /// DefaultNamespaceManager runs again on each call without a manager; pass one in to reuse
        /// it across many elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixUpdateFirmwareRequestMessage GetSelmelixUpdateFirmwareRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SelmelixUpdateFirmwareRequestMessage(
                            xmlElement,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Resolved defaults are passed to GetObjectFromElement, so it never receives a null prefix
        /// or manager from this overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixUpdateFirmwareRequestMessage GetSelmelixUpdateFirmwareRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(
                            propertyName,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                            GetSelmelixUpdateFirmwareRequestMessageFromElement);

        /// <summary>
        /// Nullable-returning counterpart, backed by TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixUpdateFirmwareRequestMessage? TryGetSelmelixUpdateFirmwareRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(
                            propertyName,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                            GetSelmelixUpdateFirmwareRequestMessageFromElement);

        /// <summary>
        /// Every array overload here takes a property name; there is no counterpart to the JSON
        /// reader's array read of the element itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixUpdateFirmwareRequestMessage> GetSelmelixUpdateFirmwareRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(
                            propertyName,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                            GetSelmelixUpdateFirmwareRequestMessageFromElement);

        /// <summary>
        /// Nullable counterpart of the array read, backed by TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixUpdateFirmwareRequestMessage>? TryGetSelmelixUpdateFirmwareRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(
                            propertyName,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                            GetSelmelixUpdateFirmwareRequestMessageFromElement);
    }
}
