/*
 * Reads SelmelixEvAvailabilityForecastResultResponse values from a JsonElement, either the element
 * itself, a named property, or a list. The named and list overloads pass a static lambda to the
 * generic GetObject, TryGetObject and GetObjectArray helpers. Each lambda calls the single-element
 * overload, which alone invokes the internal constructor. The lambdas capture nothing, so no
 * closure is allocated per call.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// JSON entry points for SelmelixEvAvailabilityForecastResultResponse; all parse via its internal
    /// JsonElement constructor, which requires a "status" property.
    /// </summary>
    public static class SelmelixEvAvailabilityForecastResultResponseJsonSerializer
    {
        /// <summary>
        /// This is the only place the internal constructor is reached from outside the record, and
        /// the other overloads reuse it for each element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultResponse GetSelmelixEvAvailabilityForecastResultResponse(
            this System.Text.Json.JsonElement element)
            => new SelmelixEvAvailabilityForecastResultResponse(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultResponse GetSelmelixEvAvailabilityForecastResultResponse(
            this System.Text.Json.JsonElement element, string propertyName)
            => element.GetObject(propertyName, static (System.Text.Json.JsonElement e) => e.GetSelmelixEvAvailabilityForecastResultResponse());

        /// <summary>
        /// The return type is non-nullable even though the call goes through TryGetObject, so the
        /// result for an absent property is whatever that helper returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEvAvailabilityForecastResultResponse TryGetSelmelixEvAvailabilityForecastResultResponse(
            this System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, static (System.Text.Json.JsonElement e) => e.GetSelmelixEvAvailabilityForecastResultResponse());

        /// <summary>
        /// Treats element itself as the array, with no property lookup, unlike the named overload
        /// that follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultResponse> GetSelmelixEvAvailabilityForecastResultResponseArray(
            this System.Text.Json.JsonElement element)
            => element.GetObjectArray(static (System.Text.Json.JsonElement e) => e.GetSelmelixEvAvailabilityForecastResultResponse());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultResponse> GetSelmelixEvAvailabilityForecastResultResponseArray(
            this System.Text.Json.JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, static (System.Text.Json.JsonElement e) => e.GetSelmelixEvAvailabilityForecastResultResponse());

        /// <summary>
        /// Try form of the named array read. Each item found is still built by the constructor,
        /// which reads "status".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultResponse> TryGetSelmelixEvAvailabilityForecastResultResponseArray(
            this System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, static (System.Text.Json.JsonElement e) => e.GetSelmelixEvAvailabilityForecastResultResponse());
    }
}
