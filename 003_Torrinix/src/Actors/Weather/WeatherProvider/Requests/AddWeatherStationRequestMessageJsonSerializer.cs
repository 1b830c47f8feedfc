/*
 * Adds JsonElement extension methods that read AddWeatherStationRequestMessage values. The
 * single-element reader calls the message's internal JSON constructor. Every other method passes
 * that reader as the factory to a generic helper from Torrinix.Text.Json, which handles property
 * lookup and arrays, so all paths build messages the same way.
 */
#pragma warning disable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Actors.Weather.WeatherProvider.Requests;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests
{
	public static class AddWeatherStationRequestMessageJsonSerializer
	{
        /// <summary>
        /// Needs an element that holds the whole message, including its "request" property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddWeatherStationRequestMessage GetAddWeatherStationRequestMessage(this JsonElement element)
        {
            return new AddWeatherStationRequestMessage(element);
        }

        /// <summary>
        /// Property lookup, including what happens when the property is absent, is left to
        /// GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddWeatherStationRequestMessage? GetAddWeatherStationRequestMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetAddWeatherStationRequestMessage);
        }

        /// <summary>
        /// Same factory as the Get form; how a missing or unusable property differs from Get is
        /// decided by TryGetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddWeatherStationRequestMessage? TryGetAddWeatherStationRequestMessage(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetAddWeatherStationRequestMessage);
        }

        /// <summary>
        /// Each array item is built by the single-element reader, so one malformed item affects the
        /// whole list as that reader does.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddWeatherStationRequestMessage> GetAddWeatherStationRequestMessageArray(this JsonElement element)
        {
            return element.GetObjectArray<AddWeatherStationRequestMessage>(GetAddWeatherStationRequestMessage);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddWeatherStationRequestMessage> GetAddWeatherStationRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<AddWeatherStationRequestMessage>(propertyName, GetAddWeatherStationRequestMessage );
        }

        /// <summary>
        /// The nullable list type leaves room for the helper to report no array instead of an empty
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddWeatherStationRequestMessage>? TryGetAddWeatherStationRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetAddWeatherStationRequestMessage);
        }


	}
}
