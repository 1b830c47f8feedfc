namespace Torrinix.Actors.Sites.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Extension methods that turn IEEE 2030.5 XML elements into AddSelmelixDeviceRequestMessage
    /// instances, defaulting to the "ns" prefix bound to the 2030.5 namespace.
    /// </summary>
    public static class AddSelmelixDeviceRequestMessageXmlSerializer
    {
        /// <summary>Shortcut to <see cref="AddSelmelixDeviceRequestMessage"/> constructor to deserialize data from a XML element.</summary>
        /// <param name="xmlElement">The XML element containing the text used to populate the <see cref="AddSelmelixDeviceRequestMessage"/>.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>A new instance of <see cref="AddSelmelixDeviceRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // When no prefix is given, "ns" is used, and when no namespace manager is given, one
            // is built that maps "ns" to the 2030.5 namespace; the two defaults must stay matched,
            // or XPath lookups inside the constructor will not find elements.
            return new AddSelmelixDeviceRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>Return a new instance of <see cref="AddSelmelixDeviceRequestMessage"/>,
        /// deserializing it from an XML element, or <c>null</c> if not found.</summary>
        /// <param name="xmlElement"><see cref="XmlElement"/> instance.</param>
        /// <param name="propertyName">Element name to search for <see cref="AddSelmelixDeviceRequestMessage"/> data.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>A populated instance of <see cref="AddSelmelixDeviceRequestMessage"/> type.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="propertyName" /> does not exist, or is null, empty, or whitespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // These defaults are repeated in every overload, so changing the prefix or the
            // namespace URI means editing all of them together.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestMessageFromElement);
        }

        /// <summary>Return a new instance of <see cref="AddSelmelixDeviceRequestMessage"/>,
        /// deserializing it from an XML element, or <c>null</c> if not found.</summary>
        /// <param name="xmlElement"><see cref="XmlElement"/> instance.</param>
        /// <param name="propertyName">Element name to search for <see cref="AddSelmelixDeviceRequestMessage"/> data.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>A populated instance of <see cref="AddSelmelixDeviceRequestMessage"/> type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceRequestMessage? TryGetAddSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Missing elements give null here rather than an exception, even though the same
            // factory and defaults are used.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestMessageFromElement);
        }

        /// <summary>Creates an enumeration of objects named <paramref name="propertyName"/> from <paramref name="xmlElement"/>.</summary>
        /// <param name="xmlElement"><see cref="XmlElement"/> instance.</param>
        /// <param name="propertyName">Element name to search for <see cref="AddSelmelixDeviceRequestMessage"/> data.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceRequestMessage"/> otherwise, <c>null</c>.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="propertyName" /> does not exist, or is null, empty, or whitespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceRequestMessage> GetAddSelmelixDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // If the array helper returns null, the result is replaced with a shared empty array,
            // so callers of this method never see null.
            return (IReadOnlyList<AddSelmelixDeviceRequestMessage>?)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestMessageFromElement) ?? Array.Empty<AddSelmelixDeviceRequestMessage>();
        }

        /// <summary>Tries to create an enumeration of objects named <paramref name="propertyName"/> from <paramref name="xmlElement"/>, else empty enumeration when not found.</summary>
        /// <param name="xmlElement"><see cref="XmlElement"/> instance.</param>
        /// <param name="propertyName">Element name to search for <see cref="AddSelmelixDeviceRequestMessage"/> data.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceRequestMessage"/> otherwise, <c>null</c>.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="propertyName" /> does not exist, or is null, empty, or whitespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceRequestMessage> TryGetAddSelmelixDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Same null-to-empty fallback as above; the Try form differs only in which array
            // helper it calls.
            return (IReadOnlyList<AddSelmelixDeviceRequestMessage>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestMessageFromElement) ?? Array.Empty<AddSelmelixDeviceRequestMessage>();
        }
    }
}
