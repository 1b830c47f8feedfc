using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.CSIP.Requests
{
    /// <summary>
    /// The array deserializer for the <see cref="ResetAggregatorRequestMessage"/> class.
    /// </summary>
    public static class ResetAggregatorRequestMessageJsonSerializer
    {
        /// <summary>
        /// Gets the <see cref="ResetAggregatorRequestMessage"/> from the current <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="ResetAggregatorRequestMessage"/> from.</param>
        /// <returns>A new <see cref="ResetAggregatorRequestMessage"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetAggregatorRequestMessage GetResetAggregatorRequestMessage(this JsonElement element)
        {
            // Builds the message from an element that is itself the JSON object; the nested
            // request is read from its "request" property.
            return new ResetAggregatorRequestMessage(element);
        }

        /// <summary>
        /// Gets the <see cref="ResetAggregatorRequestMessage"/> from the current <see cref="JsonElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="ResetAggregatorRequestMessage"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <returns>A new <see cref="ResetAggregatorRequestMessage"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetAggregatorRequestMessage GetResetAggregatorRequestMessage(this JsonElement element, string propertyName)
        {
            // Reads the message object held by the named property. Unlike the Try variant, the
            // result is non-nullable.
            return element.GetObject(propertyName, GetResetAggregatorRequestMessage);
        }

        /// <summary>
        /// Tries to get the <see cref="ResetAggregatorRequestMessage"/> from the current <see cref="JsonElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="ResetAggregatorRequestMessage"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <returns>A new <see cref="ResetAggregatorRequestMessage"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetAggregatorRequestMessage? TryGetResetAggregatorRequestMessage(this JsonElement element, string propertyName)
        {
            // Same conversion as the Get variant, but the return type is nullable, so callers must
            // handle a null message.
            return element.TryGetObject(propertyName, GetResetAggregatorRequestMessage);
        }

        /// <summary>
        /// Gets the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from the current <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from.</param>
        /// <returns>A new <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetAggregatorRequestMessage> GetResetAggregatorRequestMessageArray(this JsonElement element)
        {
            // Treats the current element as a JSON array of messages, converted in array order.
            return element.GetObjectArray(GetResetAggregatorRequestMessage);
        }

        /// <summary>
        /// Gets the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from the current <see cref="JsonElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> value.</param>
        /// <returns>A new <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetAggregatorRequestMessage> GetResetAggregatorRequestMessageArray(this JsonElement element, string propertyName)
        {
            // Reads the array held by the named property and converts each item with the
            // single-element overload.
            return element.GetObjectArray(propertyName, GetResetAggregatorRequestMessage);
        }

        /// <summary>
        /// Gets the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from the current <see cref="JsonElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The current <see cref="JsonElement"/> to get the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> value.</param>
        /// <returns>A new <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetAggregatorRequestMessage>? TryGetResetAggregatorRequestMessageArray(this JsonElement element, string propertyName)
        {
            // Nullable counterpart of the named-array reader; callers must handle a null list.
            return element.TryGetObjectArray(propertyName, GetResetAggregatorRequestMessage);
        }
    }
}
