/*
 * Extension methods that turn an XmlElement into DigitalTwinStateRequest objects, one at a time or
 * as a list, with required and Try forms. Each overload fills a missing prefix with "ns". It also
 * fills a missing namespace manager with one built from the element that binds "ns" to the IEEE
 * 2030.5 namespace. The first overload is the one that calls the DigitalTwinStateRequest
 * constructor. Every property-based overload hands that overload as a delegate to a generic helper
 * that locates the named child.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class DigitalTwinStateRequestXmlSerializer
    {
        /// <summary>
        /// The two defaults are filled independently. Passing prefix "p" with no manager yields
        /// prefix "p" together with a manager that binds only "ns", so a caller using a custom
        /// prefix should also supply a manager that maps it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateRequest GetDigitalTwinStateRequestFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
         ) => new DigitalTwinStateRequest(
             xmlElement,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Passes the element-level overload above as the per-item reader, so any change to how a
        /// single request is parsed belongs in the DigitalTwinStateRequest constructor, not here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateRequest GetDigitalTwinStateRequestFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
        ) => xmlElement.GetObjectFromElement(
             propertyName,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
             GetDigitalTwinStateRequestFromElement);

        /// <summary>
        /// The nullable return lets the helper hand back null instead of an object when the named
        /// child cannot be read, under whatever rule that helper applies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateRequest? TryGetDigitalTwinStateRequestFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
        ) => xmlElement.TryGetObjectFromElement(
             propertyName,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
             GetDigitalTwinStateRequestFromElement);

        /// <summary>
        /// List form: the same element-level reader is applied to each matched item, in the order
        /// the helper yields them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Devices.Selmelix.DigitalTwinStateRequest> GetDigitalTwinStateRequestArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
        ) => xmlElement.GetObjectArrayFromElement(
             propertyName,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
             GetDigitalTwinStateRequestFromElement);

        /// <summary>
        /// Nullable list form for an optional collection, the list counterpart of the Try reader
        /// above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Devices.Selmelix.DigitalTwinStateRequest>? TryGetDigitalTwinStateRequestArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            global::System.Xml.XmlNamespaceManager? nsmgr = null
        ) => xmlElement.TryGetObjectArrayFromElement(
             propertyName,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
             GetDigitalTwinStateRequestFromElement);
    }
}
