/*
 * Gives XmlElement extension methods that turn XML into HesApplicationControlStatusChangedRequest
 * values, singly or as read-only lists. Each method first fills a missing prefix with "ns" and a
 * missing namespace manager with one built from the element for "ns" and "urn:ieee:std:2030.5:ns".
 * Only the first overload constructs the record. The others pass the property name, resolved
 * prefix and manager to a Torrinix helper, whose static lambda forwards them unchanged to the
 * first overload for each child it finds.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    public static class HesApplicationControlStatusChangedRequestXmlSerializer
    {
        /// <summary>
        /// The fallback manager maps only "ns", whatever prefix is passed, so a caller using a
        /// different prefix supplies its own manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationControlStatusChangedRequest GetHesApplicationControlStatusChangedRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return new HesApplicationControlStatusChangedRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// The lambda receives the already resolved prefix and manager, so the nested call's
        /// manager is non-null and its fallback never builds a second one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationControlStatusChangedRequest GetHesApplicationControlStatusChangedRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (_, defaultPrefix, nsmgr) => _.GetHesApplicationControlStatusChangedRequestFromElement(defaultPrefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationControlStatusChangedRequest TryGetHesApplicationControlStatusChangedRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (_, defaultPrefix, nsmgr) => _.GetHesApplicationControlStatusChangedRequestFromElement(defaultPrefix, nsmgr));
        }

        /// <summary>
        /// The Try forms differ from the Get forms only in the helper they call; that helper
        /// decides the result when the property is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationControlStatusChangedRequest> GetHesApplicationControlStatusChangedRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (_, defaultPrefix, nsmgr) => _.GetHesApplicationControlStatusChangedRequestFromElement(defaultPrefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationControlStatusChangedRequest> TryGetHesApplicationControlStatusChangedRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (_, defaultPrefix, nsmgr) => _.GetHesApplicationControlStatusChangedRequestFromElement(defaultPrefix, nsmgr));
        }
    }
}
