/*
 * Reads ResourceTokenResponseMessage values from XML elements as single objects, named child
 * elements or arrays, following the same pattern as the other XML serializer classes. A missing
 * prefix falls back to "ns", and a missing namespace manager falls back to one built by
 * DefaultNamespaceManager that binds "ns" to the namespace URI written in this code. The named and
 * array variants pass GetResourceTokenResponseMessageFromElement as a method group to the generic
 * helpers, so all parsing ends in the message type's constructor that takes an element, a prefix
 * and a manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Graph.Responses {
    /// <summary>
    /// A caller's own nsmgr must bind the prefix it passes, because the defaults apply only to
    /// whichever of the two arguments is null.
    /// </summary>
    public static class ResourceTokenResponseMessageXmlSerializer {
        /// <summary>
        /// A null nsmgr builds a new namespace manager on every call, so reusing one across many
        /// elements saves that work.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResourceTokenResponseMessage GetResourceTokenResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new ResourceTokenResponseMessage(xmlElement: xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Finds the child named propertyName and parses it with the single-element overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResourceTokenResponseMessage GetResourceTokenResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement<ResourceTokenResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResourceTokenResponseMessageFromElement);

        /// <summary>
        /// Returns null through TryGetObjectFromElement instead of going through
        /// GetObjectFromElement, for elements that may be missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResourceTokenResponseMessage? TryGetResourceTokenResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement<ResourceTokenResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResourceTokenResponseMessageFromElement);

        /// <summary>
        /// Parses each matching item under propertyName with the same defaults for prefix and
        /// namespace manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResourceTokenResponseMessage> GetResourceTokenResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement<ResourceTokenResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResourceTokenResponseMessageFromElement);

        /// <summary>
        /// Nullable counterpart of the array reader above, for arrays that may be absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResourceTokenResponseMessage>? TryGetResourceTokenResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement<ResourceTokenResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResourceTokenResponseMessageFromElement);
    }
}
