/*
 * Extension methods that read AddAutomaticTranferSwitchNotificationMessage values from XML
 * elements. Each method replaces a null prefix with "ns" and a null namespace manager with one
 * from DefaultNamespaceManager that binds "ns" to "urn:ieee:std:2030.5:ns". The resolved values
 * are then passed to the constructor, or to the shared element helpers along with the
 * single-element reader as a method group. Callers can leave both optional arguments out for
 * documents in that namespace. Arrays can only be read from a named child, because no array method
 * here takes just the element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    public static class AddAutomaticTranferSwitchNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Only null triggers the fallbacks, so an explicit empty prefix is passed through
        /// unchanged. A new namespace manager is requested on each call that leaves nsmgr null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage GetAddAutomaticTranferSwitchNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new AddAutomaticTranferSwitchNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Defaults are resolved here before the helper runs, so the helper always receives a
        /// non-null prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage GetAddAutomaticTranferSwitchNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchNotificationMessageFromElement);

        /// <summary>
        /// Same as the method above but through TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage TryGetAddAutomaticTranferSwitchNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchNotificationMessageFromElement);

        /// <summary>
        /// propertyName names the child holding the items, and each item is built by the
        /// single-element reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> GetAddAutomaticTranferSwitchNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchNotificationMessageFromElement);

        /// <summary>
        /// Try form of the array read, with the same default resolution.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> TryGetAddAutomaticTranferSwitchNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddAutomaticTranferSwitchNotificationMessageFromElement);
    }
}
