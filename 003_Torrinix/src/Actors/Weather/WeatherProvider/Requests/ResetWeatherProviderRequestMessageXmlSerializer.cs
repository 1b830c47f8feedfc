/*
 * Adds XmlElement extension methods that read ResetWeatherProviderRequestMessage values. The
 * single-element reader calls the request's XML constructor. It falls back to the "ns" prefix and
 * a namespace manager built by DefaultNamespaceManager for the IEEE 2030.5 namespace when the
 * caller gives neither. The property and array methods hand that reader to the generic object and
 * array helpers with the same defaults.
 */
#pragma warning disable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Weather.WeatherProvider.Requests;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests
{
	public static class ResetWeatherProviderRequestMessageXmlSerializer
	{

        /// <summary>
        /// The element must be the request message itself; the defaults apply independently, so a
        /// given prefix with a null manager still gets the "ns"-based manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderRequestMessage GetResetWeatherProviderRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return new ResetWeatherProviderRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )) );
        }

        /// <summary>
        /// Resolves defaults once and passes them with the factory to GetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderRequestMessage GetResetWeatherProviderRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetResetWeatherProviderRequestMessageFromElement );
        }

        /// <summary>
        /// Same defaults and factory as the Get form; an absent child is handled by
        /// TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderRequestMessage? TryGetResetWeatherProviderRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetResetWeatherProviderRequestMessageFromElement );
        }

        /// <summary>
        /// Each child under propertyName becomes one request through the single-element reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetWeatherProviderRequestMessage> GetResetWeatherProviderRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetResetWeatherProviderRequestMessageFromElement );
        }

        /// <summary>
        /// Nullable result; whether a missing array gives null is up to
        /// TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetWeatherProviderRequestMessage>? TryGetResetWeatherProviderRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetResetWeatherProviderRequestMessageFromElement );
        }

    }
}
