/*
 * XML counterpart of RevokeTechnicianRequestMessageJsonSerializer: public extension methods that
 * reach the internal XML constructor of RevokeTechnicianRequestMessage. A missing prefix becomes
 * "ns". A missing manager comes from DefaultNamespaceManager binding "ns" to
 * "urn:ieee:std:2030.5:ns". The element-only overload constructs the record. The property-name and
 * array overloads give that overload to the generic object and array helpers as the per-item
 * reader.
 */
#nullable enable

using Torrinix.Graph;
using Torrinix.Messaging;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using static Torrinix.Text.Json.JsonElementExtensions;
using static System.Text.Json.JsonElement;
using static System.Xml.Serialization.AsyncXmlElementExtensions;
using static System.Xml.Serialization.XmlElementExtensions;
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Xml Serializer
    /// </summary>
    public static class RevokeTechnicianRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RevokeTechnicianRequestMessage GetRevokeTechnicianRequestMessageFromElement(this XmlElement xmlElement,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The constructor reads base fields and then technicianId with the prefix and manager
            // resolved here; the element passed must be the message element itself, not its
            // parent.
            return new RevokeTechnicianRequestMessage(xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RevokeTechnicianRequestMessage GetRevokeTechnicianRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The method group resolves to the element-only overload above. The resolved prefix
            // and manager are passed along so the child propertyName is read under the same
            // bindings.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRevokeTechnicianRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RevokeTechnicianRequestMessage TryGetRevokeTechnicianRequestMessageFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Identical to the Get overload except for TryGetObjectFromElement; how an absent
            // child is reported depends on that helper.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRevokeTechnicianRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RevokeTechnicianRequestMessage> GetRevokeTechnicianRequestMessageArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Each matched child is built by the same element-only reader; when nsmgr is null,
            // DefaultNamespaceManager is called once for this call, not per item.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRevokeTechnicianRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RevokeTechnicianRequestMessage> TryGetRevokeTechnicianRequestMessageArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Try form of the array overload, differing only in calling
            // TryGetObjectArrayFromElement.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRevokeTechnicianRequestMessageFromElement);
        }
    }
}
