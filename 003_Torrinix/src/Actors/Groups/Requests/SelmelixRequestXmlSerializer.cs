/*
 * Reads SelmelixRequest records out of XmlElements, filling in the prefix "ns" and the element's
 * default namespace manager whenever the caller passes null. The overloads that take a
 * propertyName hand the element-level reader to the generic Torrinix lookups, so every single, Try
 * and array read ends in the internal XML constructor. Array reads are offered only for a named
 * child.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Graph;

namespace Torrinix.Actors.Groups.Requests
{
    /// <summary>
    /// XML read helpers for SelmelixRequest, built the same way as the group helpers so that both
    /// types resolve names in the same manner.
    /// </summary>
    public static class SelmelixRequestXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixRequest GetSelmelixRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Example: a call with no optional arguments builds the record with prefix "ns" and
            // xmlElement.DefaultNamespaceManager(), while passing prefix "p" keeps "p".
            return new SelmelixRequest(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        /// <summary>
        /// The manager defaulted here comes from the parent element passed in, not from the child
        /// being parsed.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixRequest GetSelmelixRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Strict lookup of a named child element, parsed by GetSelmelixRequestFromElement.
            return xmlElement.GetObjectFromElement<SelmelixRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixRequestFromElement);
        }

        /// <summary>
        /// Uses TryGetObjectFromElement rather than the strict lookup, with the same prefix and
        /// manager defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixRequest TryGetSelmelixRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<SelmelixRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixRequestFromElement);
        }

        /// <summary>
        /// Unlike the JSON helpers, there is no overload that reads the element itself as an array,
        /// so a propertyName is always required.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixRequest> GetSelmelixRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement<SelmelixRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixRequest> TryGetSelmelixRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement<SelmelixRequest>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixRequestFromElement);
        }
    }
}
