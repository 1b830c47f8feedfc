using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    /// <summary>
    /// Provides JSON serialization extension methods for <see cref="Evse"/> and related types.
    /// </summary>
    /// <remarks>This static class enables seamless conversion between JSON data and <see cref="Evse"/> domain
    /// objects. All methods are extensions of <see cref="JsonElement"/> and are intended to simplify deserialization of
    /// EVSE information from JSON payloads. Methods are optimized for performance and are suitable for high-throughput
    /// scenarios.</remarks>
    public static class EvseJsonSerializer
	{
        /// <summary>
        /// Converts the specified JSON element to an <see cref="Evse"/> instance.
        /// </summary>
        /// <remarks>This method is intended for scenarios where a JSON element represents an EVSE message
        /// payload. Ensure that the structure of the JSON element aligns with the expected format for an <see
        /// cref="Evse"/>.</remarks>
        /// <param name="element">The JSON element that contains the data required to construct the <see cref="Evse"/> instance.</param>
        /// <returns>An <see cref="Evse"/> instance created from the specified JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Evse GetEvse(this JsonElement element) => new Evse(element);

        /// <summary>
        /// Retrieves an EVSE object from the specified JSON element.
        /// </summary>
        /// <remarks>This method is useful for extracting EVSE information from JSON responses that may
        /// include EVSE details under a specific key.</remarks>
        /// <param name="element">The JSON element that contains the EVSE data.</param>
        /// <param name="propertyName">The name of the property within the JSON document that holds the EVSE object.</param>
        /// <returns>An EVSE object parsed from the specified JSON element and property name.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Evse GetEvse(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetEvse);

        /// <summary>
        /// Attempts to retrieve an EVSE object from a JSON element.
        /// </summary>
        /// <remarks>This method provides a convenient way to access EVSE information from JSON responses
        /// without manually parsing the JSON. It is useful in scenarios where the presence of the EVSE object is
        /// uncertain.</remarks>
        /// <param name="element">The JSON element that contains the EVSE object.</param>
        /// <param name="propertyName">The name of the property within the JSON document that is expected to hold the EVSE object.</param>
        /// <returns>An EVSE object if the specified property is found and contains valid EVSE data; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Evse TryGetEvse(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetEvse);


		/// <summary>
		/// Retrieves an array of EVSE objects from the specified JSON element.
		/// </summary>
		/// <param name="element">The JSON element from which to retrieve the array of EVSE objects. The EVSE data is expected to be nested
		/// directly within this element.</param>
		/// <returns>An array of EVSE objects extracted from the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Evse> GetEvseArray(this JsonElement element) => element.GetObjectArray(GetEvse);


		/// <summary>
		/// Retrieves an array of EVSE objects from the specified JSON element that contains the given property name.
		/// </summary>
		/// <param name="element">The JSON element from which to retrieve the array of EVSE objects. The EVSE data is expected to be nested
		/// within this element.</param>
		/// <param name="propertyName">The name of the property within the JSON element that contains the array of EVSE objects. This property
		/// name is used to locate the relevant data.</param>
        /// <returns>An array of EVSE objects extracted from the specified JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Evse> GetEvseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetEvse);


        /// <summary>
        /// Retrieves an array of EVSE objects from the specified JSON element, if the specified property is present.
        /// </summary>
        /// <remarks>This method is useful for extracting EVSE data from JSON responses when the presence
        /// of the property is uncertain.</remarks>
        /// <param name="element">The JSON element from which to retrieve the array of EVSE objects.</param>
        /// <param name="propertyName">The name of the property in the JSON element that contains the array of EVSE objects.</param>
        /// <returns>An array of EVSE objects extracted from the specified property of the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<Evse> TryGetEvseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetEvse);
	}
}
