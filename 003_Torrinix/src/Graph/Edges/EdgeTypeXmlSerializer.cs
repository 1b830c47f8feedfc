using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Edges
{
    /// <summary>
    /// Methods added for <see cref="XmlElement"/> to get <see cref="EdgeType"/> based on the stringified value.
    /// </summary>
    public static class EdgeTypeXmlSerializer
    {
        /// <summary>
        ///  Gets the resource's type attribute based on the string representation of the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EdgeType GetEdgeTypeFromElement(this XmlElement element)
        {
            return element.GetStringEnumFromElement<EdgeType>();
        }

        /// <summary>
        ///  Gets the resource's type attribute based on the string representation of the element.
        /// </summary>
        /// <param name="propertyName">The name of the property to get as a <see cref="EdgeType"/>.</param>
        /// <param name="nsmgr">The namespace manager for the current context of the xml element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EdgeType GetEdgeTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // When no prefix is given, "ns" is used, so nsmgr must map "ns" to the namespace of
            // the document.
            return element.GetStringEnumFromElement<EdgeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        ///  Gets the resource's type attribute based on the string representation of the element.
        /// </summary>
        /// <param name="propertyName">The name of the property to get as a <see cref="EdgeType"/>.</param>
        /// <param name="nsmgr">The namespace manager for the current context of the xml element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EdgeType? TryGetEdgeTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Same "ns" fallback as the non-Try form, so the two look names up in the same way.
            return element.TryGetStringEnumFromElement<EdgeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Gets the xml element value names and converts them to <see cref="EdgeType"/> values.
        /// </summary>
        /// <param name="nsmgr">The namespace manager for the current context of the xml element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EdgeType> GetEdgeTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Reads repeated child elements into a list of EdgeType values, with the same prefix
            // fallback.
            return element.GetStringEnumArrayFromElement<EdgeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Gets the xml element value names and converts them to <see cref="EdgeType"/> values.
        /// </summary>
        /// <param name="nsmgr">The namespace manager for the current context of the xml element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EdgeType> TryGetEdgeTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumArrayFromElement<EdgeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        ///  Gets the resource's type attribute based on the string representation of the attribute.
        /// </summary>
        /// <param name="propertyName">The name of the property to get as a <see cref="EdgeType"/>.</param>
        /// <param name="nsmgr">The namespace manager for the current context of the xml element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EdgeType GetEdgeTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Reads from an attribute rather than a child element. The prefix rules are the same
            // as for elements.
            return element.GetStringEnumFromAttribute<EdgeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        ///  Gets the resource's type attribute based on the string representation of the attribute.
        /// </summary>
        /// <param name="propertyName">The name of the property to get as a <see cref="EdgeType"/>.</param>
        /// <param name="nsmgr">The namespace manager for the current context of the xml element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EdgeType? TryGetEdgeTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Returns null when the attribute is missing or cannot be read, using the same "ns"
            // fallback.
            return element.TryGetStringEnumFromAttribute<EdgeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Gets the xml attribute value names and converts them to <see cref="EdgeType"/> values.
        /// </summary>
        /// <param name="nsmgr">The namespace manager for the current context of the xml element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EdgeType> GetEdgeTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.GetStringEnumArrayFromAttribute<EdgeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Gets the xml attribute value names and converts them to <see cref="EdgeType"/> values.
        /// </summary>
        /// <param name="nsmgr">The namespace manager for the current context of the xml element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EdgeType> TryGetEdgeTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumArrayFromAttribute<EdgeType>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }
    }
}
