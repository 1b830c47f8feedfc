namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml;

    /// <remarks/>
    public static class SetOwnerRequestMessageXmlSerializer
    {
        /// <summary>
        /// Gets the <see cref="SetOwnerRequestMessage"/> from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element that is going to be parsed out.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="SetOwnerRequestMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequestMessage GetSetOwnerRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Defaults bind "ns" to "urn:ieee:std:2030.5:ns", the namespace the writer in
            // SetOwnerRequestMessage emits, so default-parsed output round-trips.
            return new SetOwnerRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Gets the <see cref="SetOwnerRequestMessage"/> from an XML element.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> that contains the <paramref name="propertyName"/>.</param>
        /// <param name="propertyName">The name of the property contained in <paramref name="xmlElement"/>.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="SetOwnerRequestMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequestMessage GetSetOwnerRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Defaults are resolved here so the shared helper never receives a null prefix or
            // manager.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetOwnerRequestMessageFromElement);
        }

        /// <summary>
        /// Tries to get the <see cref="SetOwnerRequestMessage"/> from an XML element.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> that contains the <paramref name="propertyName"/>.</param>
        /// <param name="propertyName">The name of the property contained in <paramref name="xmlElement"/>.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="SetOwnerRequestMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequestMessage? TryGetSetOwnerRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The nullable return is the only contract difference from the Get overload above.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetOwnerRequestMessageFromElement);
        }

        /// <summary>
        /// Gets the <see cref="SetOwnerRequestMessage"/> object list from an XML <paramref name="xmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> that contains the <paramref name="propertyName"/>.</param>
        /// <param name="propertyName">The name of the property contained in <paramref name="xmlElement"/>.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="SetOwnerRequestMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetOwnerRequestMessage>? GetSetOwnerRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A supplied nsmgr must already map the given defaultPrefix, because the fallback
            // manager is only built when none is passed.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetOwnerRequestMessageFromElement);
        }

        /// <summary>
        /// Tries to get the <see cref="SetOwnerRequestMessage"/> object list from an XML <paramref name="xmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> that contains the <paramref name="propertyName"/>.</param>
        /// <param name="propertyName">The name of the property contained in <paramref name="xmlElement"/>.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="SetOwnerRequestMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetOwnerRequestMessage>? TryGetSetOwnerRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Each item is parsed with the container's prefix and manager.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetOwnerRequestMessageFromElement);
        }
    }
}
