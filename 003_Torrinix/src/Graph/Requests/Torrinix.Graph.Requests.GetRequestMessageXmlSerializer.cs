/*
 * Extension methods that read GetRequestMessage objects from XmlElement nodes. Each method
 * resolves its optional arguments the same way: the prefix defaults to "ns", and the namespace
 * manager defaults to one from DefaultNamespaceManager that binds "ns" to the fixed namespace. The
 * single-element overload hands these to the record's XML constructor. The other methods pass
 * them, with that overload as the factory, to the shared element helpers.
 */
using System.Xml;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#nullable enable

namespace Torrinix.Graph.Requests
{
    public static class GetRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetRequestMessage GetGetRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The default manager binds only "ns", so a caller supplying another prefix needs a
            // manager that binds it. A new default manager is created on each call that omits
            // nsmgr.
            return new GetRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetRequestMessage GetGetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The resolved prefix and manager are forwarded, so the factory always gets non-null
            // values.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GetRequestMessage? TryGetGetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This uses the same defaulting as the non-Try overload, with a nullable result.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetRequestMessage> GetGetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The prefix and manager are resolved once per call and shared by every element in the
            // list.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GetRequestMessage>? TryGetGetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the nullable list counterpart of the method above, with identical
            // defaulting.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetRequestMessageFromElement);
        }
    }
}
