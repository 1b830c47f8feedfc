/*
 * Overloads here read a single object, a named property or a list, each with a Try variant whose
 * result may be null. Every overload ends in the single-element reader, which the generic helpers
 * receive as a delegate. Parsing rules therefore live in one place, the record's JSON constructor.
 */
#pragma warning disable


using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Extension readers that build a SelmelixEventRequest from a JsonElement through the internal
    /// JSON constructor.
    /// </summary>
    public static class SelmelixEventRequestJsonSerializer
    {
        /// <summary>
        /// This is the only overload that calls the internal constructor; all the others reach it
        /// through the helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventRequest GetSelmelixEventRequest(this JsonElement element) => new SelmelixEventRequest(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventRequest GetSelmelixEventRequest(this JsonElement element, string propertyName) => element.GetObject(
            propertyName,
           SelmelixEventRequestJsonSerializer.GetSelmelixEventRequest);

        /// <summary>
        /// Try form with a nullable return, for properties that may be missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventRequest? TryGetSelmelixEventRequest(this JsonElement element, string propertyName) => element.TryGetObject(
            propertyName,
            SelmelixEventRequestJsonSerializer.GetSelmelixEventRequest);

        /// <summary>
        /// Treats the element itself as the array, with no property lookup, unlike the overload
        /// that follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEventRequest> GetSelmelixEventRequestArray(this JsonElement element) => element.GetObjectArray(
            SelmelixEventRequestJsonSerializer.GetSelmelixEventRequest);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEventRequest> GetSelmelixEventRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(
            propertyName,
            SelmelixEventRequestJsonSerializer.GetSelmelixEventRequest);

        /// <summary>
        /// Nullable list form for an optional named array.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEventRequest>? TryGetSelmelixEventRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(
            propertyName,
            SelmelixEventRequestJsonSerializer.GetSelmelixEventRequest);
    }
}
