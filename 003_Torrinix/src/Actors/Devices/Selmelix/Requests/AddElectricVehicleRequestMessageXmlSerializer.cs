/*
 * Extension methods that read AddElectricVehicleRequestMessage values from XML elements. A null
 * prefix becomes "ns" and a null namespace manager becomes one from DefaultNamespaceManager
 * binding "ns" to "urn:ieee:std:2030.5:ns". The resolved values then go to the internal XML
 * constructor or, with the single-element reader as a method group, to the shared element helpers.
 * Only named-child array reads are offered.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    public static class AddElectricVehicleRequestMessageXmlSerializer
    {
        /// <summary>
        /// Only null falls back, so an explicit empty prefix is kept. Leaving nsmgr null builds a
        /// fresh manager on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new AddElectricVehicleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Defaults are resolved before the helper runs, so it never receives a null prefix or
        /// manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddElectricVehicleRequestMessageFromElement);

        /// <summary>
        /// Try form of the named-child read, with identical default handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddElectricVehicleRequestMessage TryGetAddElectricVehicleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddElectricVehicleRequestMessageFromElement);

        /// <summary>
        /// Items are read from the propertyName child, one request per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddElectricVehicleRequestMessageFromElement);

        /// <summary>
        /// Try form of the array read, using the same fallbacks.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddElectricVehicleRequestMessage> TryGetAddElectricVehicleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddElectricVehicleRequestMessageFromElement);
    }
}
