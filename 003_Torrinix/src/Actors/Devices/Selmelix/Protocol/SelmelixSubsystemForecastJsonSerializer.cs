/*
 * Adds JsonElement extension methods that build SelmelixSubsystemForecast records from the element
 * itself, from a named property, or as lists. Every variant ends in the first method, which calls
 * the record's internal JSON constructor, so the parsing rules live in that constructor.
 */
using Torrinix.Common.TimeSeries;
using Torrinix.Text;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol
{
    public static class SelmelixSubsystemForecastJsonSerializer
    {
        /// <summary>
        /// The element must be the forecast object itself, not its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecast GetSelmelixSubsystemForecast(this JsonElement element) =>
            new SelmelixSubsystemForecast(element);

        /// <summary>
        /// GetObject locates propertyName and passes its value to the lambda, which reuses the
        /// element-level parser above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecast GetSelmelixSubsystemForecast(this JsonElement element, string propertyName) =>
            element.GetObject(propertyName, e => e.GetSelmelixSubsystemForecast());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecast? TryGetSelmelixSubsystemForecast(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, e => e.GetSelmelixSubsystemForecast());

        /// <summary>
        /// Treats the element itself as the array, and each item is parsed as a forecast.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecast> GetSelmelixSubsystemForecastArray(this JsonElement element) =>
            element.GetObjectArray(e => e.GetSelmelixSubsystemForecast());

        /// <summary>
        /// Finds the array under propertyName, then parses each item with the same element-level
        /// parser.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecast> GetSelmelixSubsystemForecastArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, e => e.GetSelmelixSubsystemForecast());

        /// <summary>
        /// Nullable list result; when null is returned is decided by TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecast>? TryGetSelmelixSubsystemForecastArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, e => e.GetSelmelixSubsystemForecast());
    }
}
