/*
 * Typed JSON readers for the WeatherForecastResponseStatus enum, each passing the work to the
 * generic string-enum helpers of Torrinix.Text.Json, so callers need not name the type argument.
 * Overloads without propertyName read the given element itself, the others read a named property,
 * and the Try forms return nullable results.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class WeatherForecastResponseStatusJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherForecastResponseStatus GetWeatherForecastResponseStatus(this System.Text.Json.JsonElement element)
        {
            return element.GetStringEnum<WeatherForecastResponseStatus>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherForecastResponseStatus GetWeatherForecastResponseStatus(this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.GetStringEnum<WeatherForecastResponseStatus>(propertyName);
        }

        /// <summary>
        /// Returns WeatherForecastResponseStatus? instead of the enum, which gives the shared
        /// helper a way to report an absent property as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherForecastResponseStatus? TryGetWeatherForecastResponseStatus(this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.TryGetStringEnum<WeatherForecastResponseStatus>(propertyName);
        }

        /// <summary>
        /// Same split as the single-value readers: the form without propertyName treats the element
        /// itself as the array, while the named form reads the property propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherForecastResponseStatus> GetWeatherForecastResponseStatusArray(this System.Text.Json.JsonElement element)
        {
            return element.GetStringEnumArray<WeatherForecastResponseStatus>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherForecastResponseStatus> GetWeatherForecastResponseStatusArray(this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.GetStringEnumArray<WeatherForecastResponseStatus>(propertyName);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherForecastResponseStatus>? TryGetWeatherForecastResponseStatusArray(this System.Text.Json.JsonElement element, System.String propertyName)
        {
            return element.TryGetStringEnumArray<WeatherForecastResponseStatus>(propertyName);
        }
    }
}
