/*
 * Reads ConnectedResponse values from XML elements as single objects, named child elements or
 * arrays. When no prefix or namespace manager is given, each method uses the prefix "ns" and a
 * manager built by DefaultNamespaceManager that binds "ns" to the namespace in the type's XmlType
 * attribute. The named and array variants pass GetConnectedResponseFromElement as a method group
 * to the shared generic helpers, so all parsing ends in the internal ConnectedResponse XML
 * constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Authorization;


namespace Torrinix.Graph.Responses {
    /// <summary>
    /// A supplied nsmgr must bind whatever prefix is passed, because the constructor uses that
    /// prefix for all of its lookups.
    /// </summary>
    public static class ConnectedResponseXmlSerializer {
        /// <summary>
        /// If nsmgr is null, a new namespace manager is built on every call, so callers parsing
        /// many elements can pass one manager in to reuse it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConnectedResponse GetConnectedResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new ConnectedResponse(xmlElement: xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Finds the child named propertyName and parses it with the single-element overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConnectedResponse GetConnectedResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement<ConnectedResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConnectedResponseFromElement);

        /// <summary>
        /// The Try form returns a nullable result through TryGetObjectFromElement, for elements
        /// that may be absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConnectedResponse? TryGetConnectedResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement<ConnectedResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConnectedResponseFromElement);

        /// <summary>
        /// Parses every matching item under propertyName with the same defaults for prefix and
        /// namespace manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConnectedResponse> GetConnectedResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement<ConnectedResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConnectedResponseFromElement);

        /// <summary>
        /// Nullable counterpart of the array reader above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConnectedResponse>? TryGetConnectedResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement<ConnectedResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetConnectedResponseFromElement);
    }
}
