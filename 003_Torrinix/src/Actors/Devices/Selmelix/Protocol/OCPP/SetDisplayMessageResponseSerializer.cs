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
    /// JSON Deserialization methods for SetDisplayMessageResponse.
    /// </summary>
    public static class SetDisplayMessageResponseJsonSerializer
    {
        /// <summary>
        /// Gets SetDisplayMessageResponse.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <returns>SetDisplayMessageResponse.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageResponse GetSetDisplayMessageResponse(this JsonElement element) =>
            new SetDisplayMessageResponse(element);
        /// <summary>
        /// Gets SetDisplayMessageResponse.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>SetDisplayMessageResponse.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageResponse GetSetDisplayMessageResponse(this JsonElement element, string propertyName) =>
            element.GetObject(propertyName, static e => e.GetSetDisplayMessageResponse());
        /// <summary>
        /// Tries to get SetDisplayMessageResponse.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>SetDisplayMessageResponse if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageResponse? TryGetSetDisplayMessageResponse(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, static e => e.GetSetDisplayMessageResponse());

        /// <summary>
        /// Gets SetDisplayMessageResponse array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <returns>SetDisplayMessageResponse array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageResponse> GetSetDisplayMessageResponseArray(this JsonElement element) =>
            element.GetObjectArray(static e => e.GetSetDisplayMessageResponse());

        /// <summary>
        /// Gets SetDisplayMessageResponse array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>SetDisplayMessageResponse array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageResponse> GetSetDisplayMessageResponseArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, static e => e.GetSetDisplayMessageResponse());

        /// <summary>
        /// Tries to get SetDisplayMessageResponse array.
        /// </summary>
        /// <param name="element">Containing element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>SetDisplayMessageResponse if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageResponse>? TryGetSetDisplayMessageResponseArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, static e => e.GetSetDisplayMessageResponse());
    }

    /// <summary>
    /// XML Deserialization methods for SetDisplayMessageResponse.
    /// </summary>
    public static class SetDisplayMessageResponseXmlSerializer
    {
        /// <summary>
        /// Gets SetDisplayMessageResponse.
        /// </summary>
        /// <param name="xmlElement">Containing element.</param>
        /// <returns>SetDisplayMessageResponse.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageResponse GetSetDisplayMessageResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            new SetDisplayMessageResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Gets SetDisplayMessageResponse property from element.
        /// </summary>
        /// <param name="xmlElement">Parent element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>Found SetDisplayMessageResponse.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageResponse GetSetDisplayMessageResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.GetObjectFromElement<SetDisplayMessageResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), SetDisplayMessageResponseXmlSerializer.GetSetDisplayMessageResponseFromElement);

        /// <summary>
        /// Tries to get SetDisplayMessageResponse property from element.
        /// </summary>
        /// <param name="xmlElement">Parent element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>Found SetDisplayMessageResponse if exists, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetDisplayMessageResponse? TryGetSetDisplayMessageResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.TryGetObjectFromElement<SetDisplayMessageResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), SetDisplayMessageResponseXmlSerializer.GetSetDisplayMessageResponseFromElement);

        /// <summary>
        /// Gets SetDisplayMessageResponse array property from element.
        /// </summary>
        /// <param name="xmlElement">Parent element.</param>
        /// <param name="propertyName">Array property name.</param>
        /// <returns>Found SetDisplayMessageResponse objects.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageResponse> GetSetDisplayMessageResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.GetObjectArrayFromElement<SetDisplayMessageResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), SetDisplayMessageResponseXmlSerializer.GetSetDisplayMessageResponseFromElement);

        /// <summary>
        /// Tries to get SetDisplayMessageResponse array property from element.
        /// </summary>
        /// <param name="xmlElement">Parent element.</param>
        /// <param name="propertyName">Property name.</param>
        /// <returns>Found SetDisplayMessageResponse objects if exists, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetDisplayMessageResponse>? TryGetSetDisplayMessageResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
            xmlElement.TryGetObjectArrayFromElement<SetDisplayMessageResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), SetDisplayMessageResponseXmlSerializer.GetSetDisplayMessageResponseFromElement);
    }
}
