using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.HistoricalData
{
    /// <summary>
    /// Encapsulates method to serialize and deserialize a <see cref="SelmelixGetHistoricalDataRequest"/>.
    /// </summary>
    public static class SelmelixGetHistoricalDataRequestXmlSerializer
    {
        /// <summary>
        /// Get or parse a <see cref="SelmelixGetHistoricalDataRequest"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created <see cref="SelmelixGetHistoricalDataRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetHistoricalDataRequest GetSelmelixGetHistoricalDataRequestFromElement(this XmlElement? xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Get or parse a <see cref="SelmelixGetHistoricalDataRequest"/> from a property inside an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="propertyName">The property name.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created <see cref="SelmelixGetHistoricalDataRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetHistoricalDataRequest GetSelmelixGetHistoricalDataRequestFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<SelmelixGetHistoricalDataRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetHistoricalDataRequestFromElement);

        /// <summary>
        /// Try to parse a <see cref="SelmelixGetHistoricalDataRequest"/> from a property inside an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="propertyName">The property name.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created <see cref="SelmelixGetHistoricalDataRequest"/>; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetHistoricalDataRequest? TryGetSelmelixGetHistoricalDataRequestFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetHistoricalDataRequestFromElement);

        /// <summary>
        /// Get or parse a list of <see cref="SelmelixGetHistoricalDataRequest"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="propertyName">The property name.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created list of <see cref="SelmelixGetHistoricalDataRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetHistoricalDataRequest> GetSelmelixGetHistoricalDataRequestArrayFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<SelmelixGetHistoricalDataRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetHistoricalDataRequestFromElement);

        /// <summary>
        /// Try to parse a list of <see cref="SelmelixGetHistoricalDataRequest"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="propertyName">The property name.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created list of <see cref="SelmelixGetHistoricalDataRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetHistoricalDataRequest>? TryGetSelmelixGetHistoricalDataRequestArrayFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetHistoricalDataRequestFromElement);
    }
}
