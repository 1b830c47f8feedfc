/*
 * Extension readers that build SelmelixEventRequest values from an XmlElement: on their own, by
 * named child, or as a list, with nullable Try forms. The prefix and namespace manager arguments
 * are filled in on each call before anything is read. Every property-based overload passes the
 * first overload as the per-item reader to a generic helper. The default namespace matches the one
 * the record writes in ToXmlAsync, so that method's output is read back under the same namespace.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Extension readers that build a SelmelixEventRequest from an XmlElement, defaulting to prefix
    /// "ns" bound to the IEEE 2030.5 namespace.
    /// </summary>
    public static class SelmelixEventRequestXmlSerializer
    {
        /// <summary>
        /// Example: calling this with only an element gives prefix "ns" and a new manager mapping
        /// "ns" to urn:ieee:std:2030.5:ns. A supplied manager is used unchanged, and a new one is
        /// built on every call that omits it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventRequest GetSelmelixEventRequestFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
         ) => new SelmelixEventRequest(
             xmlElement,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Delegates to the overload above for the child it finds, so the constructor's reading
        /// rules apply unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventRequest GetSelmelixEventRequestFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
        ) => xmlElement.GetObjectFromElement(
             propertyName,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
             GetSelmelixEventRequestFromElement);

        /// <summary>
        /// Nullable variant for a named child that may be missing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventRequest? TryGetSelmelixEventRequestFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
        ) => xmlElement.TryGetObjectFromElement(
             propertyName,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
             GetSelmelixEventRequestFromElement);

        /// <summary>
        /// Each matched item goes through the same single-element reader.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Devices.Selmelix.SelmelixEventRequest> GetSelmelixEventRequestArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
        ) => xmlElement.GetObjectArrayFromElement(
             propertyName,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
             GetSelmelixEventRequestFromElement);

        /// <summary>
        /// Nullable list form for an optional named collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Devices.Selmelix.SelmelixEventRequest>? TryGetSelmelixEventRequestArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
        ) => xmlElement.TryGetObjectArrayFromElement(
             propertyName,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
             GetSelmelixEventRequestFromElement);
    }
}
