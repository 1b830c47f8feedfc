/*
 * Extension methods that read SolarForecastResultResponseStatus values from System.Text.Json
 * elements. Each one forwards to a generic string-enum helper from Torrinix.Text.Json with this
 * enum as the type argument. The overloads cover the element itself, a named property, a nullable
 * Try form and arrays. How text maps to enum members, and what happens on unknown or missing
 * values, is decided in those helpers.
 */
#pragma warning disable IDE0130
#nullable enable
#pragma warning restore IDE0130

using Torrinix.Actors.Devices.Selmelix;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class SolarForecastResultResponseStatusJsonSerializer 
    {
        /// <summary>
        /// Converts the element itself, for when the caller has already reached the value, such as
        /// an array item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SolarForecastResultResponseStatus GetSolarForecastResultResponseStatus(this JsonElement element)
              => element.GetStringEnum<SolarForecastResultResponseStatus>();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SolarForecastResultResponseStatus GetSolarForecastResultResponseStatus(this JsonElement element, string propertyName)
              => element.GetStringEnum<SolarForecastResultResponseStatus>(propertyName);
        /// <summary>
        /// Returns a nullable enum, so unlike the Get overload above, callers must check for null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static SolarForecastResultResponseStatus? TryGetSolarForecastResultResponseStatus(this JsonElement element, string propertyName)
              => element.TryGetStringEnum<SolarForecastResultResponseStatus>(propertyName);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SolarForecastResultResponseStatus> GetSolarForecastResultResponseStatusArray(this JsonElement element)
              => element.GetStringEnumArray<SolarForecastResultResponseStatus>();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SolarForecastResultResponseStatus> GetSolarForecastResultResponseStatusArray(this JsonElement element, string propertyName)
              => element.GetStringEnumArray<SolarForecastResultResponseStatus>(propertyName);
        /// <summary>
        /// Declared to return a non-nullable list, unlike the single-value Try form, which returns
        /// a nullable enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SolarForecastResultResponseStatus> TryGetSolarForecastResultResponseStatusArray(this JsonElement element, string propertyName)
              => element.TryGetStringEnumArray<SolarForecastResultResponseStatus>(propertyName);
    }
}
