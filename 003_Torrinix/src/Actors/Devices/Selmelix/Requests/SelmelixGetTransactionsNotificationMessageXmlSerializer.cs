/*
 * Reads SelmelixGetTransactionsNotificationMessage records out of XML, with one method per input
 * shape and documentation warning 1591 turned off. The element-level reader builds the record from
 * the element directly. The property, Try and array forms first settle the prefix and namespace
 * manager, then give a Torrinix lookup helper a static lambda that calls back into that reader for
 * each match, so every path ends in the same constructor.
 */
#pragma warning disable 1591

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;
    using global::Torrinix;
    using global::Torrinix.Messaging;

    /// <summary>
    /// Reads SelmelixGetTransactionsNotificationMessage from XML, with prefix "ns" bound to the IEEE
    /// 2030.5 namespace when the caller supplies neither.
    /// </summary>
    public static class SelmelixGetTransactionsNotificationMessageXmlSerializer
    {
        /// <summary>
        /// The two fallbacks are independent. Passing a manager without a prefix still gives prefix
        /// "ns" alongside the caller's manager. Passing a prefix without a manager gives a manager
        /// built with the literal "ns", not with the prefix that was given.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetTransactionsNotificationMessage GetSelmelixGetTransactionsNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new SelmelixGetTransactionsNotificationMessage(xmlElement, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Prefix and manager are settled before the lookup. The lambda forwards its second and
        /// third arguments as those two to the element-level reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetTransactionsNotificationMessage GetSelmelixGetTransactionsNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                static (x,y,z) => x.GetSelmelixGetTransactionsNotificationMessageFromElement(y, z)
            );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetTransactionsNotificationMessage TryGetSelmelixGetTransactionsNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                static (x,y,z) => x.GetSelmelixGetTransactionsNotificationMessageFromElement(y, z)
            );

        /// <summary>
        /// Array form: the helper receives a single resolved prefix and manager for the whole list
        /// of matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetTransactionsNotificationMessage> GetSelmelixGetTransactionsNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                static (x,y,z) => x.GetSelmelixGetTransactionsNotificationMessageFromElement(y, z)
            );

        /// <summary>
        /// Try form of the array lookup; its behaviour on a missing property is that of
        /// TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetTransactionsNotificationMessage> TryGetSelmelixGetTransactionsNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                static (x,y,z) => x.GetSelmelixGetTransactionsNotificationMessageFromElement(y, z)
            );

    }
}
#pragma warning restore 1591
