/*
 * Extension methods that turn JsonElement values into load-forecast result responses. Each named
 * or array overload delegates to a shared object or array reader and passes the single-argument
 * GetSelmelixLoadForecastResultResponse as the allocator, so every element ends up in the record's
 * JSON constructor. The Try forms return nullable results, while the Get forms do not.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102

    public static partial class SelmelixLoadForecastResultResponseJsonSerializer
    {
        /// <summary>
        /// Treats the element itself as the response object; property lookup is left to the
        /// overloads below.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixLoadForecastResultResponse GetSelmelixLoadForecastResultResponse(this JsonElement element) => new(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixLoadForecastResultResponse GetSelmelixLoadForecastResultResponse(this JsonElement element, string propertyName) => element.GetObject(propertyName: propertyName, allocator: GetSelmelixLoadForecastResultResponse);

        /// <summary>
        /// Nullable return; the allocator is the same as in the Get form, and only the shared
        /// reader differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixLoadForecastResultResponse? TryGetSelmelixLoadForecastResultResponse(this JsonElement element, string propertyName) => element.TryGetObject(propertyName: propertyName, allocator: GetSelmelixLoadForecastResultResponse);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixLoadForecastResultResponse> GetSelmelixLoadForecastResultResponseArray(this JsonElement element) => element.GetObjectArray(allocator: GetSelmelixLoadForecastResultResponse);

        /// <summary>
        /// Reads a named array and builds each item through the same allocator.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixLoadForecastResultResponse> GetSelmelixLoadForecastResultResponseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName: propertyName, allocator: GetSelmelixLoadForecastResultResponse);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixLoadForecastResultResponse>? TryGetSelmelixLoadForecastResultResponseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName: propertyName, allocator: GetSelmelixLoadForecastResultResponse);
    }
}
