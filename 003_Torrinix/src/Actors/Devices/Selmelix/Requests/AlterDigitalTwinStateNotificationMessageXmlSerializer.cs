namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml;

    /// <remarks/>
    public static class AlterDigitalTwinStateNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Gets the <see cref="AlterDigitalTwinStateNotificationMessage"/> from an XML element.
        /// </summary>
        /// <param name="xmlElement">The XML element that is going to be parsed out.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="AlterDigitalTwinStateNotificationMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AlterDigitalTwinStateNotificationMessage GetAlterDigitalTwinStateNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // When the caller passes nothing, the prefix "ns" is bound to
            // "urn:ieee:std:2030.5:ns"; the same pair appears in the XmlType attributes and the
            // writers, so changing one without the others breaks XML round-trips.
            return new AlterDigitalTwinStateNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Gets the <see cref="AlterDigitalTwinStateNotificationMessage"/> from an XML element.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> that contains the <paramref name="propertyName"/>.</param>
        /// <param name="propertyName">The name of the property contained in <paramref name="xmlElement"/>.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="AlterDigitalTwinStateNotificationMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AlterDigitalTwinStateNotificationMessage GetAlterDigitalTwinStateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The null-coalescing defaults are resolved before the call, so the shared helper
            // always receives a non-null prefix and namespace manager.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateNotificationMessageFromElement);
        }

        /// <summary>
        /// Tries to get the <see cref="AlterDigitalTwinStateNotificationMessage"/> from an XML element.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> that contains the <paramref name="propertyName"/>.</param>
        /// <param name="propertyName">The name of the property contained in <paramref name="xmlElement"/>.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="AlterDigitalTwinStateNotificationMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AlterDigitalTwinStateNotificationMessage? TryGetAlterDigitalTwinStateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The defaults are duplicated across all five overloads rather than delegated, so a
            // namespace change must be made in each one.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateNotificationMessageFromElement);
        }

        /// <summary>
        /// Gets the <see cref="AlterDigitalTwinStateNotificationMessage"/> object list from an XML <paramref name="xmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> that contains the <paramref name="propertyName"/>.</param>
        /// <param name="propertyName">The name of the property contained in <paramref name="xmlElement"/>.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="AlterDigitalTwinStateNotificationMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AlterDigitalTwinStateNotificationMessage>? GetAlterDigitalTwinStateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A caller-supplied nsmgr is used as is and must already map defaultPrefix, because
            // the fallback manager only knows "ns".
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateNotificationMessageFromElement);
        }

        /// <summary>
        /// Tries to get the <see cref="AlterDigitalTwinStateNotificationMessage"/> object list from an XML <paramref name="xmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> that contains the <paramref name="propertyName"/>.</param>
        /// <param name="propertyName">The name of the property contained in <paramref name="xmlElement"/>.</param>
        /// <param name="defaultPrefix">The default prefix for the namespace manager otherwise uses "ns" as the prefix.</param>
        /// <param name="nsmgr">The namespace manager to use when parsing the child and sibling elements.</param>
        /// <returns>The <see cref="AlterDigitalTwinStateNotificationMessage"/> parsed from the <see cref="XmlElement"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AlterDigitalTwinStateNotificationMessage>? TryGetAlterDigitalTwinStateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Items are parsed with the same prefix and manager as the container, so nested
            // elements must share its namespace mapping.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateNotificationMessageFromElement);
        }
    }
}
