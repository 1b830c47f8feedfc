/*
 * Adds XmlElement extension methods that read AddWeatherStationRequestMessage values. Each method
 * fills in defaults when the caller gives none: the prefix "ns", and a namespace manager that
 * DefaultNamespaceManager builds from the element for "ns" and the IEEE 2030.5 namespace. The
 * single-element reader calls the message's XML constructor. The property and array forms pass
 * that reader as the factory to generic helpers, so all of them share the same defaults.
 */
#pragma warning disable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Weather.WeatherProvider.Requests;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests
{
	public static class AddWeatherStationRequestMessageXmlSerializer
	{

        /// <summary>
        /// A caller that passes a namespace manager should bind it to the prefix it passes, because
        /// the constructor reads fields through that pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddWeatherStationRequestMessage GetAddWeatherStationRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return new AddWeatherStationRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )) );
        }

        /// <summary>
        /// The defaults are resolved here once and passed to GetObjectFromElement along with the
        /// factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddWeatherStationRequestMessage GetAddWeatherStationRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetAddWeatherStationRequestMessageFromElement );
        }

        /// <summary>
        /// Takes the same defaults as the Get form; how an absent child is treated is decided by
        /// TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddWeatherStationRequestMessage? TryGetAddWeatherStationRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetAddWeatherStationRequestMessageFromElement );
        }

        /// <summary>
        /// Each child found under propertyName is built by the single-element reader with the
        /// shared prefix and namespace manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddWeatherStationRequestMessage> GetAddWeatherStationRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetAddWeatherStationRequestMessageFromElement );
        }

        /// <summary>
        /// Returns a nullable list, leaving the no-array case to TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddWeatherStationRequestMessage>? TryGetAddWeatherStationRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetAddWeatherStationRequestMessageFromElement );
        }

    }
}
