/*
 * Extension methods that turn JSON and XML nodes into SelmelixStatusUpdateNotificationMessage
 * objects. Each single-element reader calls one of the message's constructors through a
 * target-typed new. The property and array overloads pass that reader as a callback to the shared
 * GetObject, TryGetObject and GetObjectArray helpers, or to their FromElement counterparts for
 * XML. Before delegating, the XML readers fill in the "ns" prefix and a namespace manager, so a
 * caller may pass neither.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// Reads SelmelixStatusUpdateNotificationMessage values out of JSON; every overload ends in the
    /// JsonElement constructor, so parsing rules live in the message type.
    /// </summary>
    public static class SelmelixStatusUpdateNotificationMessageJsonSerializer
    {
        /// <summary>
        /// This is the method group the overloads below hand to the shared helpers as their
        /// element-to-object callback. The target-typed new resolves to the message's JsonElement
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateNotificationMessage GetSelmelixStatusUpdateNotificationMessage(this JsonElement element)
            => new(element);

        /// <summary>
        /// Gives the helper the property name and the reader above. What happens when the property
        /// is absent is decided by GetObject, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateNotificationMessage GetSelmelixStatusUpdateNotificationMessage(this JsonElement element, string propertyName) 
            => element.GetObject(propertyName, GetSelmelixStatusUpdateNotificationMessage);

        /// <summary>
        /// The result is nullable, and TryGetObject, not this method, decides when null comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateNotificationMessage? TryGetSelmelixStatusUpdateNotificationMessage(this JsonElement element, string propertyName) 
            => element.TryGetObject(propertyName, GetSelmelixStatusUpdateNotificationMessage);

        /// <summary>
        /// Treats element itself as the array and applies the single reader to each item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateNotificationMessage> GetSelmelixStatusUpdateNotificationMessageArray(this JsonElement element)
            => element.GetObjectArray(GetSelmelixStatusUpdateNotificationMessage);

        /// <summary>
        /// Same as the overload above, but the array is the value of propertyName inside element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateNotificationMessage> GetSelmelixStatusUpdateNotificationMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixStatusUpdateNotificationMessage);

        /// <summary>
        /// Try form of the named-array reader; how a missing property is handled belongs to
        /// TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateNotificationMessage> TryGetSelmelixStatusUpdateNotificationMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixStatusUpdateNotificationMessage);
    }

    /// <summary>
    /// Reads SelmelixStatusUpdateNotificationMessage values out of XML. With no prefix given, "ns" is
    /// used, and with no manager, one is built that maps "ns" to the IEEE 2030.5 namespace.
    /// </summary>
    public static class SelmelixStatusUpdateNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Each fallback is evaluated separately and on every call. When no manager is passed, a
        /// new one is built per call, so a caller reading many elements can pass one in and reuse
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateNotificationMessage GetSelmelixStatusUpdateNotificationMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Resolves the prefix and the manager first, then hands them and the single-element reader
        /// to GetObjectFromElement, which locates the child named propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateNotificationMessage GetSelmelixStatusUpdateNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateNotificationMessageFromElement);

        /// <summary>
        /// Nullable variant; the null case comes from TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixStatusUpdateNotificationMessage? TryGetSelmelixStatusUpdateNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateNotificationMessageFromElement);

        /// <summary>
        /// Array form: the same resolved prefix and manager, with the single-element reader applied
        /// per item by GetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateNotificationMessage> GetSelmelixStatusUpdateNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateNotificationMessageFromElement);

        /// <summary>
        /// Try form of the array reader; how a missing property is handled belongs to
        /// TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixStatusUpdateNotificationMessage> TryGetSelmelixStatusUpdateNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStatusUpdateNotificationMessageFromElement);
    }
}
