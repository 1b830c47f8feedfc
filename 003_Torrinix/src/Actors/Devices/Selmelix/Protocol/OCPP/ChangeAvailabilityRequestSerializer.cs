using Torrinix;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    /// <summary>
    /// JSON Deserialization methods for ChangeAvailabilityRequest.
    /// </summary>
    public static class ChangeAvailabilityRequestJsonSerializer
    {
        /// <summary>
        /// Gets ChangeAvailabilityRequest.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <returns>ChangeAvailabilityRequest.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequest GetChangeAvailabilityRequest(this JsonElement element) =>
            new ChangeAvailabilityRequest(element);
        /// <summary>
        /// Gets ChangeAvailabilityRequest.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>ChangeAvailabilityRequest.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequest GetChangeAvailabilityRequest(this JsonElement element, string propertyName) =>
            element.GetObject(propertyName, static e => e.GetChangeAvailabilityRequest());
        /// <summary>
        /// Tries to get ChangeAvailabilityRequest.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>ChangeAvailabilityRequest if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequest? TryGetChangeAvailabilityRequest(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, static e => e.GetChangeAvailabilityRequest());

        /// <summary>
        /// Gets ChangeAvailabilityRequest array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <returns>ChangeAvailabilityRequest array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequest> GetChangeAvailabilityRequestArray(this JsonElement element) =>
            element.GetObjectArray(static e => e.GetChangeAvailabilityRequest());

        /// <summary>
        /// Gets ChangeAvailabilityRequest array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>ChangeAvailabilityRequest array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequest> GetChangeAvailabilityRequestArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, static e => e.GetChangeAvailabilityRequest());

        /// <summary>
        /// Tries to get ChangeAvailabilityRequest array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>ChangeAvailabilityRequest if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequest>? TryGetChangeAvailabilityRequestArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, static e => e.GetChangeAvailabilityRequest());
    }

    /// <summary>
    /// XML Deserialization methods for ChangeAvailabilityRequest.
    /// </summary>
    public static class ChangeAvailabilityRequestXmlSerializer
    {
        /// <summary>
        /// Gets ChangeAvailabilityRequest.
        /// </summary>
        /// <param name="xmlElement">Containing element.</param>
        /// <returns>ChangeAvailabilityRequest.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequest GetChangeAvailabilityRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            new ChangeAvailabilityRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Gets ChangeAvailabilityRequest property from element.
        /// </summary>
        /// <param name="xmlElement">Parent element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>Found ChangeAvailabilityRequest.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequest GetChangeAvailabilityRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.GetObjectFromElement<ChangeAvailabilityRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), ChangeAvailabilityRequestXmlSerializer.GetChangeAvailabilityRequestFromElement);

        /// <summary>
        /// Tries to get ChangeAvailabilityRequest property from element.
        /// </summary>
        /// <param name="xmlElement">Parent element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>Found ChangeAvailabilityRequest if exists, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChangeAvailabilityRequest? TryGetChangeAvailabilityRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.TryGetObjectFromElement<ChangeAvailabilityRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), ChangeAvailabilityRequestXmlSerializer.GetChangeAvailabilityRequestFromElement);

        /// <summary>
        /// Gets ChangeAvailabilityRequest array property from element.
        /// </summary>
        /// <param name="xmlElement">Parent element.</param>
        /// <param name="propertyName">Array property name.</param>
        /// <returns>Found ChangeAvailabilityRequest objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequest> GetChangeAvailabilityRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.GetObjectArrayFromElement<ChangeAvailabilityRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), ChangeAvailabilityRequestXmlSerializer.GetChangeAvailabilityRequestFromElement);


        /// <summary>
        /// Tries to get ChangeAvailabilityRequest array property from element.
        /// </summary>
        /// <param name="xmlElement">Parent element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>Found ChangeAvailabilityRequest objects if exists, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChangeAvailabilityRequest>? TryGetChangeAvailabilityRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.TryGetObjectArrayFromElement<ChangeAvailabilityRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), ChangeAvailabilityRequestXmlSerializer.GetChangeAvailabilityRequestFromElement);
    }
}
