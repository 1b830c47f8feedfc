/*
 * Extension readers that build a DigitalTwinStateResponseMessage from an XmlElement, either from
 * the element itself or from a named child, and either as one message or as a list. Every overload
 * fills in the same defaults: prefix "ns" and, when no namespace manager is given, one created
 * from the element with "ns" bound to the message namespace. The property-name overloads hand the
 * single-element overload to the generic element helpers as the per-item factory, so the message
 * constructor runs once per matched element.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Responses
{
    public static class DigitalTwinStateResponseMessageXmlSerializer
    {

        /// <summary>
        /// A caller's own nsmgr is used unchanged while the prefix still falls back to "ns", so a
        /// custom manager needs "ns" bound unless a prefix is passed as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage GetDigitalTwinStateResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => new DigitalTwinStateResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// The defaulted prefix and manager are resolved once here, against this parent element,
        /// and are then passed down to the factory for the child.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage GetDigitalTwinStateResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<DigitalTwinStateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinStateResponseMessageFromElement);
        /// <summary>
        /// Same lookup as the Get overload, but through TryGetObjectFromElement and with a nullable
        /// result type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage? TryGetDigitalTwinStateResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement<DigitalTwinStateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinStateResponseMessageFromElement);

        /// <summary>
        /// Each element found for propertyName becomes one message through the same factory,
        /// sharing the one prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage> GetDigitalTwinStateResponseMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<DigitalTwinStateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinStateResponseMessageFromElement);

        /// <summary>
        /// Nullable counterpart of the array reader, going through TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage>? TryGetDigitalTwinStateResponseMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement<DigitalTwinStateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinStateResponseMessageFromElement);

    }
}
