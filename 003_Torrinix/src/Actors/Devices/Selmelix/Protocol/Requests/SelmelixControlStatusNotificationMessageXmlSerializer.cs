/*
 * Turns XmlElement nodes into SelmelixControlStatusNotificationMessage values. Every overload
 * first resolves the prefix and the namespace manager. It then either calls the message's internal
 * XML constructor directly, or passes the element-level FromElement method group, with the
 * resolved values, to a shared helper. The fallback manager is always created for "ns", whatever
 * prefix the caller supplied: a prefix of "x" with no manager yields prefix "x" and a manager made
 * for "ns". Unlike the JSON reader, every array overload here requires a property name.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// Extension methods that read a SelmelixControlStatusNotificationMessage from XML. If no prefix
    /// is given, "ns" is used. If no namespace manager is given, one is built that binds "ns" to
    /// the IEEE 2030.5 namespace.
    /// </summary>
    public static class SelmelixControlStatusNotificationMessageXmlSerializer
    {

        /// <summary>
        /// Builds the message straight from xmlElement. DefaultNamespaceManager is called again on
        /// every call that passes no manager, so a caller reading many elements can build one
        /// manager and pass it in.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusNotificationMessage GetSelmelixControlStatusNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SelmelixControlStatusNotificationMessage(
                            xmlElement,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Defaults are resolved before GetObjectFromElement runs, so this overload never hands the
        /// helper a null prefix or manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusNotificationMessage GetSelmelixControlStatusNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(
                            propertyName,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                            GetSelmelixControlStatusNotificationMessageFromElement);

        /// <summary>
        /// Nullable counterpart of the lookup above, backed by TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusNotificationMessage? TryGetSelmelixControlStatusNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(
                            propertyName,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                            GetSelmelixControlStatusNotificationMessageFromElement);

        /// <summary>
        /// Array read of the named child through GetObjectArrayFromElement, using the same resolved
        /// prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusNotificationMessage> GetSelmelixControlStatusNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(
                            propertyName,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                            GetSelmelixControlStatusNotificationMessageFromElement);

        /// <summary>
        /// Nullable counterpart of the array read, backed by TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusNotificationMessage>? TryGetSelmelixControlStatusNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(
                            propertyName,
                            defaultPrefix ?? "ns",
                            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                            GetSelmelixControlStatusNotificationMessageFromElement);
    }
}
