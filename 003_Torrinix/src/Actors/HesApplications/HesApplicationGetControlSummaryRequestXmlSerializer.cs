/*
 * Gives XmlElement extension methods that read HesApplicationGetControlSummaryRequest values from
 * XML, singly or as read-only lists. Only the first overload builds the record. The other four
 * resolve the prefix and namespace manager the same way, then hand the property name to a Torrinix
 * helper along with a static lambda that calls that first overload for each matching child. The
 * resolved values travel through the lambda's parameters, so every nested read uses the same
 * prefix and manager as the outer call.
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
    public static class HesApplicationGetControlSummaryRequestXmlSerializer
    {
        /// <summary>
        /// Builds the record from this element itself, which must already be the request element
        /// rather than its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryRequest GetHesApplicationGetControlSummaryRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // A null prefix falls back to "ns", and a null manager is built from
            // the element for that default prefix and "urn:ieee:std:2030.5:ns", so callers may
            // omit both.
            return new HesApplicationGetControlSummaryRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// When the named child is found, the nested call receives a non-null manager, so its
        /// fallback never builds a second one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryRequest GetHesApplicationGetControlSummaryRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (_, defaultPrefix, nsmgr) => _.GetHesApplicationGetControlSummaryRequestFromElement(defaultPrefix, nsmgr));
        }

        /// <summary>
        /// The fallback manager maps only "ns" to the 2030.5 namespace, whatever defaultPrefix
        /// says, so a caller using another prefix passes its own manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryRequest TryGetHesApplicationGetControlSummaryRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (_, defaultPrefix, nsmgr) => _.GetHesApplicationGetControlSummaryRequestFromElement(defaultPrefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryRequest> GetHesApplicationGetControlSummaryRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (_, defaultPrefix, nsmgr) => _.GetHesApplicationGetControlSummaryRequestFromElement(defaultPrefix, nsmgr));
        }

        /// <summary>
        /// Differs from the array overload above only in calling TryGetObjectArrayFromElement,
        /// which governs the result for an absent property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryRequest> TryGetHesApplicationGetControlSummaryRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (_, defaultPrefix, nsmgr) => _.GetHesApplicationGetControlSummaryRequestFromElement(defaultPrefix, nsmgr));
        }
    }
}
