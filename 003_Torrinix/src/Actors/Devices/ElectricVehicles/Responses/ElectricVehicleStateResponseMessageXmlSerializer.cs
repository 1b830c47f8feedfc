/*
 * Turns XML elements in the urn:ieee:std:2030.5:ns namespace into
 * ElectricVehicleStateResponseMessage instances, singly or as lists, with plain and Try variants.
 * Each method fills in a default prefix and namespace manager, then either calls the message's
 * element constructor or passes the single-element method to a Torrinix helper as the factory.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles.Responses
{
    public static class ElectricVehicleStateResponseMessageXmlSerializer
    {
        /// <summary>
        /// This relies on ElectricVehicleStateResponseMessage having a constructor that takes an
        /// XmlElement, a prefix and a namespace manager. When nsmgr is null, the fallback manager
        /// is created anew on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleStateResponseMessage GetElectricVehicleStateResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// The helper looks up the named property, and its result is built by the single-element
        /// overload with the same resolved prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleStateResponseMessage GetElectricVehicleStateResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateResponseMessageFromElement);

        /// <summary>
        /// The nullable return type leaves room for a missing property to produce null instead of a
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleStateResponseMessage? TryGetElectricVehicleStateResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateResponseMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElectricVehicleStateResponseMessage> GetElectricVehicleStateResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateResponseMessageFromElement);

        /// <summary>
        /// Like the plain array method, except that the list itself is nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElectricVehicleStateResponseMessage>? TryGetElectricVehicleStateResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateResponseMessageFromElement);
    }
}
