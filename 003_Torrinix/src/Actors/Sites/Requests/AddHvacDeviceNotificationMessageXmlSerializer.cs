/*
 * Provides extension methods on XmlElement that read an AddHvacDeviceNotificationMessage from the
 * element itself, from a named child, or from a set of children. Each method first replaces a null
 * prefix with "ns" and a null namespace manager with xmlElement.DefaultNamespaceManager(), and
 * resolves both from the outer element before any helper runs. It then either calls the internal
 * constructor directly or passes the single-element reader to the Get or TryGet ObjectFromElement
 * and ObjectArrayFromElement helpers. For example,
 * GetAddHvacDeviceNotificationMessageFromElement(el) with no other arguments reads with prefix
 * "ns" and el's default manager.
 */
namespace Torrinix.Actors.Sites.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Messaging;

    /// <summary>
    /// Only the first overload calls the constructor, and the other four use it as their
    /// per-element reader. The ?? operator replaces only null, so an empty-string prefix passes
    /// through unchanged rather than becoming "ns".
    /// </summary>
    public static class AddHvacDeviceNotificationMessageXmlSerializer
    {
        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage GetAddHvacDeviceNotificationMessageFromElement(
            this XmlElement xmlElement,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => new AddHvacDeviceNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage GetAddHvacDeviceNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHvacDeviceNotificationMessageFromElement);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage TryGetAddHvacDeviceNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHvacDeviceNotificationMessageFromElement);


        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> GetAddHvacDeviceNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHvacDeviceNotificationMessageFromElement);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> TryGetAddHvacDeviceNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = default,
            XmlNamespaceManager nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHvacDeviceNotificationMessageFromElement);
    }
}
