/*
 * Extension methods on XmlElement that produce AddTariffResponseMessage values. Each overload
 * defaults to the prefix "ns" and a manager binding "ns" to the 2030.5 namespace when the caller
 * passes none. Named, optional and array lookups pass the single-element overload as a factory to
 * shared helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Tariffs.Responses;

namespace Torrinix.Actors.Tariffs.Responses
{
    public static class AddTariffResponseMessageXmlSerializer
    {
        /// <summary>
        /// Called with only an element, this uses "ns" and a new default manager. A passed-in
        /// manager is used unchanged and must bind the prefix that is passed with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffResponseMessage GetAddTariffResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        	new AddTariffResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
          
        /// <summary>
        /// The prefix and manager are resolved once here and then reused by the factory on the
        /// child element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffResponseMessage GetAddTariffResponseMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTariffResponseMessageFromElement);
        
        /// <summary>
        /// This returns null where TryGetObjectFromElement finds no match.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddTariffResponseMessage? TryGetAddTariffResponseMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTariffResponseMessageFromElement);
        
        /// <summary>
        /// The factory runs for each matching child, with the same prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddTariffResponseMessage> GetAddTariffResponseMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTariffResponseMessageFromElement);
        
        /// <summary>
        /// A null result marks an absent array, according to TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddTariffResponseMessage>? TryGetAddTariffResponseMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
             xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTariffResponseMessageFromElement);
    }
}
