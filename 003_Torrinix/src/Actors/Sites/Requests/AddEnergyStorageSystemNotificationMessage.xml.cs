using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Extension methods that read AddEnergyStorageSystemNotificationMessage values out of XML.
    /// They use the "ns" prefix and the IEEE 2030.5 namespace unless the caller supplies others.
    /// </summary>
    public static class AddEnergyStorageSystemNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemNotificationMessage GetAddEnergyStorageSystemNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A namespace manager passed in by the caller is used as it is, so it must already
            // bind defaultPrefix to the 2030.5 namespace.
            return new AddEnergyStorageSystemNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// This methods returns a given named property from a parent XmlElement.
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement.</param>
        /// <param name="propertyName">The named property element from the parent XmlElement.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemNotificationMessage? GetAddEnergyStorageSystemNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This method group is the per-element reader, so nested lookups inherit the defaults
            // of the one-element overload.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemNotificationMessageFromElement);
        }

        /// <summary>
        /// This methods returns an optionally given named property from a parent XmlElement.
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement.</param>
        /// <param name="propertyName">The optionally given named property element from the parent XmlElement.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemNotificationMessage? TryGetAddEnergyStorageSystemNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Use this form for an optional child element.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemNotificationMessageFromElement);
        }

        /// <summary>
        /// This methods returns a collection of elements for a given named property from a parent XmlElement.
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement.</param>
        /// <param name="propertyName">The named property element from the parent XmlElement.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage>? GetAddEnergyStorageSystemNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Every matching child is read with the same prefix and manager that were resolved
            // here.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemNotificationMessageFromElement);
        }

        /// <summary>
        /// This methods returns an optional collection of elements for a given named property from a parent XmlElement.
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement.</param>
        /// <param name="propertyName">The optionally given named property element from the parent XmlElement.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage>? TryGetAddEnergyStorageSystemNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the array form for an optional collection.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemNotificationMessageFromElement);
        }
    }
}
