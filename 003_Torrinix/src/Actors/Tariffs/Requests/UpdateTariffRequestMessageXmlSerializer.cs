/*
 * Extension methods on XmlElement that produce UpdateTariffRequestMessage values. Every overload
 * falls back to the prefix "ns" and to a namespace manager that maps "ns" to the 2030.5 namespace
 * when the caller gives none. Named, optional and array lookups hand the single-element overload
 * to shared helpers as a factory.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Tariffs.Requests;

namespace Torrinix.Actors.Tariffs.Requests
{
    public static class UpdateTariffRequestMessageXmlSerializer
    {
        /// <summary>
        /// With no prefix or manager, the prefix "ns" is used with a fresh manager that binds "ns".
        /// A caller-supplied manager is used as given, so it must bind whatever prefix is passed,
        /// or lookups inside the constructor will not match.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateTariffRequestMessage GetUpdateTariffRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        	new UpdateTariffRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
          
        /// <summary>
        /// The defaults are resolved here once, and then the same prefix and manager reach the
        /// factory for the child element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateTariffRequestMessage GetUpdateTariffRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateTariffRequestMessageFromElement);
        
        /// <summary>
        /// This returns null where TryGetObjectFromElement finds nothing. Calling with a null
        /// propertyName is allowed by the signature; how it is handled is up to the helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateTariffRequestMessage? TryGetUpdateTariffRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateTariffRequestMessageFromElement);
        
        /// <summary>
        /// The factory runs once per matching child element, so each item gets the same prefix and
        /// manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateTariffRequestMessage> GetUpdateTariffRequestMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateTariffRequestMessageFromElement);
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateTariffRequestMessage>? TryGetUpdateTariffRequestMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
             xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateTariffRequestMessageFromElement);
    }
}
