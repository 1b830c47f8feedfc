namespace Torrinix.Actors.Sites.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// XML extension methods for AddSelmelixDeviceNotificationMessage, using the "ns" prefix mapped to
    /// the IEEE 2030.5 namespace unless the caller supplies otherwise.
    /// </summary>
    public static class AddSelmelixDeviceNotificationMessageXmlSerializer
    {
        /// <summary>Shortcut to <see cref="AddSelmelixDeviceNotificationMessage"/> constructor to deserialize data from a XML element.</summary>
        /// <param name="xmlElement">The XML element containing the text used to populate the <see cref="AddSelmelixDeviceNotificationMessage"/>.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>A new instance of <see cref="AddSelmelixDeviceNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The default prefix and the default namespace manager are matched as a pair;
            // supplying a custom prefix without a manager that binds it breaks element lookup.
            return new AddSelmelixDeviceNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>Return a new instance of <see cref="AddSelmelixDeviceNotificationMessage"/>,
        /// deserializing it from an XML element, or <c>null</c> if not found.</summary>
        /// <param name="xmlElement"><see cref="XmlElement"/> instance.</param>
        /// <param name="propertyName">Element name to search for <see cref="AddSelmelixDeviceNotificationMessage"/> data.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>A populated instance of <see cref="AddSelmelixDeviceNotificationMessage"/> type.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="propertyName" /> does not exist, or is null, empty, or whitespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Throws through GetObjectFromElement when the named element is missing, as the doc
            // comment states.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceNotificationMessageFromElement);
        }

        /// <summary>Return a new instance of <see cref="AddSelmelixDeviceNotificationMessage"/>,
        /// deserializing it from an XML element, or <c>null</c> if not found.</summary>
        /// <param name="xmlElement"><see cref="XmlElement"/> instance.</param>
        /// <param name="propertyName">Element name to search for <see cref="AddSelmelixDeviceNotificationMessage"/> data.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>A populated instance of <see cref="AddSelmelixDeviceNotificationMessage"/> type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceNotificationMessage? TryGetAddSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Returns null instead of throwing when the named element is missing.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceNotificationMessageFromElement);
        }

        /// <summary>Creates an enumeration of objects named <paramref name="propertyName"/> from <paramref name="xmlElement"/>.</summary>
        /// <param name="xmlElement"><see cref="XmlElement"/> instance.</param>
        /// <param name="propertyName">Element name to search for <see cref="AddSelmelixDeviceNotificationMessage"/> data.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceNotificationMessage"/> otherwise, <c>null</c>.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="propertyName" /> does not exist, or is null, empty, or whitespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceNotificationMessage> GetAddSelmelixDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A null result from the array helper becomes a shared empty array, so this method
            // never returns null.
            return (IReadOnlyList<AddSelmelixDeviceNotificationMessage>?)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceNotificationMessageFromElement) ?? Array.Empty<AddSelmelixDeviceNotificationMessage>();
        }

        /// <summary>Tries to create an enumeration of objects named <paramref name="propertyName"/> from <paramref name="xmlElement"/>, else empty enumeration when not found.</summary>
        /// <param name="xmlElement"><see cref="XmlElement"/> instance.</param>
        /// <param name="propertyName">Element name to search for <see cref="AddSelmelixDeviceNotificationMessage"/> data.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the XML element data.</param>
        /// <param name="nsmgr">The namespace manager for the XML element data.</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceNotificationMessage"/> otherwise, <c>null</c>.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="propertyName" /> does not exist, or is null, empty, or whitespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceNotificationMessage> TryGetAddSelmelixDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Same empty-array fallback; only the helper called differs from the Get form.
            return (IReadOnlyList<AddSelmelixDeviceNotificationMessage>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceNotificationMessageFromElement) ?? Array.Empty<AddSelmelixDeviceNotificationMessage>();
        }
    }
}
