using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    /// <summary>
    /// Provides JSON serialization extension methods for <see cref="MessageContent"/> and related types.
    /// </summary>
    /// <remarks>This static class enables seamless conversion between JSON data and <see cref="MessageContent"/> domain
    /// objects. All methods are extensions of <see cref="JsonElement"/> and are intended to simplify deserialization of
    /// MessageContent information from JSON payloads. Methods are optimized for performance and are suitable for high-throughput
    /// scenarios.</remarks>
    public static class MessageContentJsonSerializer
	{
        /// <summary>
        /// Converts the specified JSON element to an <see cref="MessageContent"/> instance.
        /// </summary>
        /// <remarks>This method is intended for scenarios where a JSON element represents an MessageContent message
        /// payload. Ensure that the structure of the JSON element aligns with the expected format for an <see
        /// cref="MessageContent"/>.</remarks>
        /// <param name="element">The JSON element that contains the data required to construct the <see cref="MessageContent"/> instance.</param>
        /// <returns>An <see cref="MessageContent"/> instance created from the specified JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static MessageContent GetMessageContent(this JsonElement element) => new MessageContent(element);

        /// <summary>
        /// Retrieves an MessageContent object from the specified JSON element.
        /// </summary>
        /// <remarks>This method is useful for extracting MessageContent information from JSON responses that may
        /// include MessageContent details under a specific key.</remarks>
        /// <param name="element">The JSON element that contains the MessageContent data.</param>
        /// <param name="propertyName">The name of the property within the JSON document that holds the MessageContent object.</param>
        /// <returns>An MessageContent object parsed from the specified JSON element and property name.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static MessageContent GetMessageContent(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetMessageContent);

        /// <summary>
        /// Attempts to retrieve an MessageContent object from a JSON element.
        /// </summary>
        /// <remarks>This method provides a convenient way to access MessageContent information from JSON responses
        /// without manually parsing the JSON. It is useful in scenarios where the presence of the MessageContent object is
        /// uncertain.</remarks>
        /// <param name="element">The JSON element that contains the MessageContent object.</param>
        /// <param name="propertyName">The name of the property within the JSON document that is expected to hold the MessageContent object.</param>
        /// <returns>An MessageContent object if the specified property is found and contains valid MessageContent data; otherwise, null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static MessageContent TryGetMessageContent(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetMessageContent);


		/// <summary>
		/// Retrieves an array of MessageContent objects from the specified JSON element.
		/// </summary>
		/// <param name="element">The JSON element from which to retrieve the array of MessageContent objects. The MessageContent data is expected to be nested
		/// directly within this element.</param>
		/// <returns>An array of MessageContent objects extracted from the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<MessageContent> GetMessageContentArray(this JsonElement element) => element.GetObjectArray(GetMessageContent);


		/// <summary>
		/// Retrieves an array of MessageContent objects from the specified JSON element that contains the given property name.
		/// </summary>
		/// <param name="element">The JSON element from which to retrieve the array of MessageContent objects. The MessageContent data is expected to be nested
		/// within this element.</param>
		/// <param name="propertyName">The name of the property within the JSON element that contains the array of MessageContent objects. This property
		/// name is used to locate the relevant data.</param>
        /// <returns>An array of MessageContent objects extracted from the specified JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<MessageContent> GetMessageContentArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetMessageContent);


        /// <summary>
        /// Retrieves an array of MessageContent objects from the specified JSON element, if the specified property is present.
        /// </summary>
        /// <remarks>This method is useful for extracting MessageContent data from JSON responses when the presence
        /// of the property is uncertain.</remarks>
        /// <param name="element">The JSON element from which to retrieve the array of MessageContent objects.</param>
        /// <param name="propertyName">The name of the property in the JSON element that contains the array of MessageContent objects.</param>
        /// <returns>An array of MessageContent objects extracted from the specified property of the JSON element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<MessageContent> TryGetMessageContentArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetMessageContent);
	}
}
