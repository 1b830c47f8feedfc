/*
 * Adds XmlElement extension methods that read ResetWeatherProviderNotificationMessage values. Any
 * prefix or namespace manager the caller omits falls back to "ns" and a manager from
 * DefaultNamespaceManager bound to the IEEE 2030.5 namespace. The single-element reader calls the
 * notification's XML constructor, and the other methods pass that reader to generic helpers for
 * property and array lookup. As a result, nested and top-level reads resolve names the same way.
 */
#pragma warning disable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Weather.WeatherProvider.Requests;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests
{
	public static class ResetWeatherProviderNotificationMessageXmlSerializer
	{

        /// <summary>
        /// If a custom manager is given without a prefix, the prefix still falls back to "ns", so
        /// the manager should define "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderNotificationMessage GetResetWeatherProviderNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return new ResetWeatherProviderNotificationMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )) );
        }

        /// <summary>
        /// Default prefix and manager are computed before GetObjectFromElement runs, so the factory
        /// sees the resolved pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderNotificationMessage GetResetWeatherProviderNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetResetWeatherProviderNotificationMessageFromElement );
        }

        /// <summary>
        /// Same defaults as the Get form; missing-child handling belongs to
        /// TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderNotificationMessage? TryGetResetWeatherProviderNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetResetWeatherProviderNotificationMessageFromElement );
        }

        /// <summary>
        /// Every matching child is built through the single-element reader with one shared manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetWeatherProviderNotificationMessage> GetResetWeatherProviderNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetResetWeatherProviderNotificationMessageFromElement );
        }

        /// <summary>
        /// Returns null or a list as TryGetObjectArrayFromElement decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetWeatherProviderNotificationMessage>? TryGetResetWeatherProviderNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? (xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )), GetResetWeatherProviderNotificationMessageFromElement );
        }

    }
}
