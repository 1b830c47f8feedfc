/*
 * Lets callers pull SelmelixDataUriRequest values out of parsed JSON as a single object, a named
 * property or an array. The generic Torrinix JSON helpers do the property and array lookup, and
 * this class supplies only the factory.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Extension readers that build SelmelixDataUriRequest from JSON. Each overload reaches the
    /// internal JsonElement constructor through GetSelmelixDataUriRequest.
    /// </summary>
    public static class SelmelixDataUriRequestJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataUriRequest GetSelmelixDataUriRequest(this JsonElement element)
            => new SelmelixDataUriRequest(element);

        /// <summary>
        /// The parameterless overload serves as the factory applied to the value found under
        /// propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataUriRequest GetSelmelixDataUriRequest(this JsonElement element, string propertyName)
            => element.GetObject<SelmelixDataUriRequest>(propertyName, GetSelmelixDataUriRequest);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDataUriRequest? TryGetSelmelixDataUriRequest(this JsonElement element, string propertyName)
            => element.TryGetObject<SelmelixDataUriRequest>(propertyName, GetSelmelixDataUriRequest);

        /// <summary>
        /// Reads the element itself as the array; the overload after it first looks up
        /// propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataUriRequest> GetSelmelixDataUriRequestArray(this JsonElement element)
            => element.GetObjectArray<SelmelixDataUriRequest>(GetSelmelixDataUriRequest);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataUriRequest> GetSelmelixDataUriRequestArray(this JsonElement element, string propertyName)
            => element.GetObjectArray<SelmelixDataUriRequest>(propertyName, GetSelmelixDataUriRequest);

        /// <summary>
        /// Try forms declare nullable return types, while the Get forms do not.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDataUriRequest>? TryGetSelmelixDataUriRequestArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray<SelmelixDataUriRequest>(propertyName, GetSelmelixDataUriRequest);
    }
}
