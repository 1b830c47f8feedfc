/*
 * Extension methods that build AddTariffRequest instances from XML elements, either from the
 * element itself or from named child elements, singly or as read-only lists. Each method falls
 * back to the prefix "ns" and to a namespace manager from DefaultNamespaceManager that binds "ns"
 * to urn:ieee:std:2030.5:ns, so callers without their own manager still resolve child names. The
 * named and list forms pass GetAddTariffRequestFromElement as the allocator to shared
 * GetObjectFromElement-style helpers, so every path ends in the internal XmlElement constructor.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests
{
    public static class AddTariffRequestXmlSerializer
    {
        #region GetAddTariffRequestFromElement

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddTariffRequest GetAddTariffRequestFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // If a caller passes its own nsmgr but no prefix, "ns" is still used, so that manager
            // must bind "ns" for the "tariff" lookup to resolve.
            return new AddTariffRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddTariffRequest GetAddTariffRequestFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // The method group is the allocator the helper calls for the child matched by
            // propertyName, using the same defaulted prefix and manager.
            return xmlElement.GetObjectFromElement<AddTariffRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetAddTariffRequestFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddTariffRequest? TryGetAddTariffRequestFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Same defaults as the Get form; the declared return type is nullable, so a null
            // result must be handled.
            return xmlElement.TryGetObjectFromElement<AddTariffRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetAddTariffRequestFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddTariffRequest> GetAddTariffRequestArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Returns a read-only list built from the elements found under propertyName, with each
            // element passed through the same allocator.
            return xmlElement.GetObjectArrayFromElement<AddTariffRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetAddTariffRequestFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddTariffRequest>? TryGetAddTariffRequestArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        {
            // Nullable list variant; callers must check for null before enumerating.
            return xmlElement.TryGetObjectArrayFromElement<AddTariffRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), allocator: GetAddTariffRequestFromElement);
        }

        #endregion GetAddTariffRequestFromElement
    }
}
