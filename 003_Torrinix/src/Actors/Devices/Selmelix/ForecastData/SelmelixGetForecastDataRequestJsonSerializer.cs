using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.ForecastData
{
    /// <summary>
    /// Provides serialization and deserialization methods for <see cref="SelmelixGetForecastDataRequest"/> objects using JSON format.
    /// </summary>
    /// <remarks>The <see cref="SelmelixGetForecastDataRequestJsonSerializer"/> class includes methods to parse
    /// JSON data into <see cref="SelmelixGetForecastDataRequest"/> objects, as well as to retrieve such objects or
    /// arrays from a <see cref="JsonElement"/>.</remarks>
    public static class SelmelixGetForecastDataRequestJsonSerializer

    {
        /// <summary>
        /// Creates a strongly-typed object from the provided <c>JsonElement</c>.
        /// </summary>
        /// <param name="element">The JSON element to construct the object from.</param>
        /// <returns>A strongly-typed object.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequest GetSelmelixGetForecastDataRequest(this JsonElement element)
            => new(element);

        /// <summary>
        /// Retrieves an object of type <c>T</c> from a JSON element for the specified property name.
        /// </summary>
        /// <param name="element">The JSON element to extract the object from.</param>
        /// <param name="propertyName">The name of the property to retrieve the object from.</param>
        /// <returns>An object of type <c>T</c> retrieved from the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequest GetSelmelixGetForecastDataRequest(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetSelmelixGetForecastDataRequest);

        /// <summary>
        /// Tries to retrieve an object of type <c>SelmelixGetForecastDataRequest</c> from a JSON element for a specified property name.
        /// </summary>
        /// <param name="element">The JSON element from which to retrieve the object.</param>
        /// <param name="propertyName">The name of the property to retrieve the object from.</param>
        /// <returns>A <c>SelmelixGetForecastDataRequest</c> object if the operation is successful, otherwise <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequest? TryGetSelmelixGetForecastDataRequest(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetSelmelixGetForecastDataRequest);

        /// <summary>
        /// Retrieves an array of objects of type <c>SelmelixGetForecastDataRequest</c> from a JSON element.
        /// </summary>
        /// <param name="element">The <c>JsonElement</c> from which to extract the array of objects.</param>
        /// <returns>An array of objects of type <c>SelmelixGetForecastDataRequest</c> retrieved from the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequest> GetSelmelixGetForecastDataRequestArray(this JsonElement element)
            => element.GetObjectArray(GetSelmelixGetForecastDataRequest);

        /// <summary>
        /// Retrieves an array of objects of type <c>SelmelixGetForecastDataRequest</c> from the specified JSON element.
        /// </summary>
        /// <param name="element">The JSON element from which to retrieve the objects.</param>
        /// <param name="propertyName">The name of the property containing the array of objects.</param>
        /// <returns>An array of objects of type <c>SelmelixGetForecastDataRequest</c> retrieved from the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequest> GetSelmelixGetForecastDataRequestArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixGetForecastDataRequest);

        /// <summary>
        /// Tries to retrieve an array of objects of type <c>SelmelixGetForecastDataRequest</c> from the specified JSON element.
        /// </summary>
        /// <param name="element">The JSON element from which to retrieve the array of objects.</param>
        /// <param name="propertyName">The name of the property containing the array of objects in the JSON element.</param>
        /// <returns>An array of objects of type <c>SelmelixGetForecastDataRequest</c> if retrieval is successful; otherwise, <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequest>? TryGetSelmelixGetForecastDataRequestArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixGetForecastDataRequest);
    }
}
