/*
 * Extension methods that read AddEnergyStorageSystemRequestMessage values from XML elements. Each
 * overload fills in the same defaults before doing any work: prefix "ns", and a namespace manager
 * built for "ns" and the 2030.5 namespace. The element, property and array overloads then pass the
 * single-element reader to the shared GetObjectFromElement-style helpers. Because the defaults are
 * resolved at this level, the nested reader always receives a non-null prefix and manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    public static class AddEnergyStorageSystemRequestMessageXmlSerializer
    {
        /// <summary>
        /// The fallback manager is built from the literal "ns", not from defaultPrefix. A caller
        /// that passes a different prefix but no manager still gets a manager made for "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage GetAddEnergyStorageSystemRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new AddEnergyStorageSystemRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// propertyName selects a child element; the defaults are resolved once here and passed
        /// down, so the reader's own defaulting is not triggered again.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage GetAddEnergyStorageSystemRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemRequestMessageFromElement);

        /// <summary>
        /// Same as the Get form, with a nullable return type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage? TryGetAddEnergyStorageSystemRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemRequestMessageFromElement);

        /// <summary>
        /// Each matching child found under propertyName is parsed by the single-element reader with
        /// the same prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage> GetAddEnergyStorageSystemRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemRequestMessageFromElement);

        /// <summary>
        /// Array form with a nullable result type; it shares the same defaults and item reader as
        /// the Get array form.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage>? TryGetAddEnergyStorageSystemRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemRequestMessageFromElement);
    }
}
