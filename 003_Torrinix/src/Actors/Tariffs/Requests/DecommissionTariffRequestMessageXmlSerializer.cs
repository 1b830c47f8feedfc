/*
 * Extension methods that build DecommissionTariffRequestMessage instances from XML elements,
 * either from the element itself or from named child elements, singly or as read-only lists. Each
 * method fills in a missing prefix with "ns" and a missing namespace manager with one from
 * DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The named and list forms pass
 * the element overload as the allocator to the shared GetObjectFromElement,
 * TryGetObjectFromElement, GetObjectArrayFromElement and TryGetObjectArrayFromElement helpers, so
 * every path ends in the message's XmlElement constructor.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests
{
    public static class DecommissionTariffRequestMessageXmlSerializer
    {
        #region GetDecommissionTariffRequestMessageFromElement

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffRequestMessage GetDecommissionTariffRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The element must be the request message itself; if the caller supplies a manager, it
            // must bind whichever prefix ends up in use, which defaults to "ns".
            return new DecommissionTariffRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffRequestMessage GetDecommissionTariffRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The method group is the allocator the helper calls for the child matched by
            // propertyName, passing the defaulted prefix and manager.
            return xmlElement.GetObjectFromElement<DecommissionTariffRequestMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetDecommissionTariffRequestMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffRequestMessage? TryGetDecommissionTariffRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The declared return type is nullable, so callers must handle a null result.
            return xmlElement.TryGetObjectFromElement<DecommissionTariffRequestMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetDecommissionTariffRequestMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DecommissionTariffRequestMessage> GetDecommissionTariffRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Returns a read-only list built from the elements under propertyName through the same
            // allocator.
            return xmlElement.GetObjectArrayFromElement<DecommissionTariffRequestMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetDecommissionTariffRequestMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DecommissionTariffRequestMessage>? TryGetDecommissionTariffRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Nullable list form; callers must check for null before enumerating the result.
            return xmlElement.TryGetObjectArrayFromElement<DecommissionTariffRequestMessage>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetDecommissionTariffRequestMessageFromElement);
        }

        #endregion GetDecommissionTariffRequestMessageFromElement
    }
}
