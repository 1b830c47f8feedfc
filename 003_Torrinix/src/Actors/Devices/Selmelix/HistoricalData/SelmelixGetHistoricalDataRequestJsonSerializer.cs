using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.HistoricalData
{
    /// <summary>
    /// Provides serialization and deserialization methods for <see cref="SelmelixGetHistoricalDataRequest"/> objects using JSON format.
    /// </summary>
    /// <remarks>The <see cref="SelmelixGetHistoricalDataRequestJsonSerializer"/> class includes methods to parse
    /// JSON data into <see cref="SelmelixGetHistoricalDataRequest"/> objects, as well as to retrieve such objects or
    /// arrays from a <see cref="JsonElement"/>.</remarks>
    public static class SelmelixGetHistoricalDataRequestJsonSerializer
    {
        /// <summary>
        /// Creates a strongly-typed object from the provided <c>JsonElement</c>.
        /// </summary>
        /// <param name="element">The JSON element to construct the object from.</param>
        /// <returns>A strongly-typed object.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetHistoricalDataRequest GetSelmelixGetHistoricalDataRequest(this JsonElement element)
            => new(element);

        /// <summary>
        /// Retrieves an object of type <c>T</c> from a JSON element for the specified property name.
        /// </summary>
        /// <param name="element">The JSON element to extract the object from.</param>
        /// <param name="propertyName">The name of the property to retrieve the object from.</param>
        /// <returns>An object of type <c>T</c> retrieved from the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetHistoricalDataRequest GetSelmelixGetHistoricalDataRequest(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetSelmelixGetHistoricalDataRequest);

        /// <summary>
        /// Tries to retrieve an object of type <c>SelmelixGetHistoricalDataRequest</c> from a JSON element for a specified property name.
        /// </summary>
        /// <param name="element">The JSON element from which to retrieve the object.</param>
        /// <param name="propertyName">The name of the property to retrieve the object from.</param>
        /// <returns>A <c>SelmelixGetHistoricalDataRequest</c> object if the operation is successful, otherwise <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetHistoricalDataRequest? TryGetSelmelixGetHistoricalDataRequest(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetSelmelixGetHistoricalDataRequest);

        /// <summary>
        /// Retrieves an array of objects of type <c>SelmelixGetHistoricalDataRequest</c> from a JSON element.
        /// </summary>
        /// <param name="element">The <c>JsonElement</c> from which to extract the array of objects.</param>
        /// <returns>An array of objects of type <c>SelmelixGetHistoricalDataRequest</c> retrieved from the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetHistoricalDataRequest> GetSelmelixGetHistoricalDataRequestArray(this JsonElement element)
            => element.GetObjectArray(GetSelmelixGetHistoricalDataRequest);

        /// <summary>
        /// Retrieves an array of objects of type <c>SelmelixGetHistoricalDataRequest</c> from the specified JSON element.
        /// </summary>
        /// <param name="element">The JSON element from which to retrieve the objects.</param>
        /// <param name="propertyName">The name of the property containing the array of objects.</param>
        /// <returns>An array of objects of type <c>SelmelixGetHistoricalDataRequest</c> retrieved from the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetHistoricalDataRequest> GetSelmelixGetHistoricalDataRequestArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixGetHistoricalDataRequest);

        /// <summary>
        /// Tries to retrieve an array of objects of type <c>SelmelixGetHistoricalDataRequest</c> from the specified JSON element.
        /// </summary>
        /// <param name="element">The JSON element from which to retrieve the array of objects.</param>
        /// <param name="propertyName">The name of the property containing the array of objects in the JSON element.</param>
        /// <returns>An array of objects of type <c>SelmelixGetHistoricalDataRequest</c> if retrieval is successful; otherwise, <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetHistoricalDataRequest>? TryGetSelmelixGetHistoricalDataRequestArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixGetHistoricalDataRequest);
    }
}
