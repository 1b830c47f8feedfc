/*
 * JSON and XML extension readers for AddSolarPanelNotificationMessage, kept in one file and shaped
 * like the readers for the add-energy-storage request. Both families bottom out in one constructor
 * call: the JSON one passes the JsonElement, and the XML one passes the element, a prefix and a
 * namespace manager. The property, Try and array overloads pass those single-element readers as
 * delegates to the shared helpers. The XML family substitutes prefix "ns" and a manager for the
 * 2030.5 namespace whenever the caller passes null.
 */
#pragma warning disable CS1591

using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using JsonSerializer = AddSolarPanelNotificationMessageJsonSerializer;
    using XmlSerializer = AddSolarPanelNotificationMessageXmlSerializer;

    /// <summary>
    /// JSON side: every overload ends in GetAddSolarPanelNotificationMessage(JsonElement).
    /// </summary>
    public static class AddSolarPanelNotificationMessageJsonSerializer
    {
        /// <summary>
        /// The element must itself be the notification object; it goes directly to the JsonElement
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSolarPanelNotificationMessage GetAddSolarPanelNotificationMessage(this JsonElement element) =>
            new AddSolarPanelNotificationMessage(element);

        /// <summary>
        /// Locates propertyName through GetObject and parses what it finds with the overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSolarPanelNotificationMessage GetAddSolarPanelNotificationMessage(this JsonElement element, string propertyName) =>
            element.GetObject(propertyName, GetAddSolarPanelNotificationMessage);

        /// <summary>
        /// Same lookup through TryGetObject; the return type is nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSolarPanelNotificationMessage? TryGetAddSolarPanelNotificationMessage(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetAddSolarPanelNotificationMessage);

        /// <summary>
        /// Reads the element itself as an array, parsing each item with the single-element
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSolarPanelNotificationMessage> GetAddSolarPanelNotificationMessageArray(this JsonElement element) =>
            element.GetObjectArray(GetAddSolarPanelNotificationMessage);

        /// <summary>
        /// Finds the array under propertyName before parsing its items.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSolarPanelNotificationMessage> GetAddSolarPanelNotificationMessageArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, GetAddSolarPanelNotificationMessage);

        /// <summary>
        /// Nullable-result form of the property-based array read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSolarPanelNotificationMessage>? TryGetAddSolarPanelNotificationMessageArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetAddSolarPanelNotificationMessage);

    }

    /// <summary>
    /// XML side: every overload resolves null prefix and manager arguments before reading, so
    /// callers may omit both.
    /// </summary>
    public static class AddSolarPanelNotificationMessageXmlSerializer
    {
        /// <summary>
        /// A null defaultPrefix becomes "ns", and a null nsmgr becomes a manager built from "ns"
        /// and the 2030.5 namespace. The manager is keyed to "ns" even when the caller supplies
        /// another prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSolarPanelNotificationMessage GetAddSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new AddSolarPanelNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Defaults are resolved here, so the delegated single-element reader is called with
        /// non-null arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSolarPanelNotificationMessage GetAddSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelNotificationMessageFromElement);

        /// <summary>
        /// Same child lookup through TryGetObjectFromElement, with a nullable result.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSolarPanelNotificationMessage? TryGetAddSolarPanelNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelNotificationMessageFromElement);

        /// <summary>
        /// Each child matched by propertyName is parsed with the same resolved prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSolarPanelNotificationMessage> GetAddSolarPanelNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelNotificationMessageFromElement);

        /// <summary>
        /// Nullable-result form of the array read, sharing the same defaults and item reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSolarPanelNotificationMessage>? TryGetAddSolarPanelNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelNotificationMessageFromElement);

    }
}
