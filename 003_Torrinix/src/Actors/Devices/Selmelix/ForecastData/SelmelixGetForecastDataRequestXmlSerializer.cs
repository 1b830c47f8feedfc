using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.ForecastData
{
    /// <summary>
    /// Encapsulates method to serialize and deserialize a <see cref="SelmelixGetForecastDataRequest"/>.
    /// </summary>
    public static class SelmelixGetForecastDataRequestXmlSerializer
    {
        /// <summary>
        /// Get or parse a <see cref="SelmelixGetForecastDataRequest"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created <see cref="SelmelixGetForecastDataRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequest GetSelmelixGetForecastDataRequestFromElement(this XmlElement? xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Get or parse a <see cref="SelmelixGetForecastDataRequest"/> from a property inside an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="propertyName">The property name.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created <see cref="SelmelixGetForecastDataRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequest GetSelmelixGetForecastDataRequestFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<SelmelixGetForecastDataRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastDataRequestFromElement);

        /// <summary>
        /// Try to parse a <see cref="SelmelixGetForecastDataRequest"/> from a property inside an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="propertyName">The property name.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created <see cref="SelmelixGetForecastDataRequest"/>; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequest? TryGetSelmelixGetForecastDataRequestFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastDataRequestFromElement);

        /// <summary>
        /// Get or parse a list of <see cref="SelmelixGetForecastDataRequest"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="propertyName">The property name.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created list of <see cref="SelmelixGetForecastDataRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequest> GetSelmelixGetForecastDataRequestArrayFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<SelmelixGetForecastDataRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastDataRequestFromElement);

        /// <summary>
        /// Try to parse a list of <see cref="SelmelixGetForecastDataRequest"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The XML element to parse.</param>
        /// <param name="propertyName">The property name.</param>
        /// <param name="defaultPrefix">The default prefix of the XML element.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>The created list of <see cref="SelmelixGetForecastDataRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequest>? TryGetSelmelixGetForecastDataRequestArrayFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastDataRequestFromElement);
    }
}
