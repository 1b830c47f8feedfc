namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;

    /// <remarks/>
    public static class SetOwnerRequestMessageJsonSerializer
    {
        /// <summary>
        /// Gets a <see cref="SetOwnerRequestMessage"/> from the <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The element to get the data out from.</param>
        /// <returns>The extracted data out of the element.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequestMessage GetSetOwnerRequestMessage(this JsonElement element)
        {
            // All JSON entry points for this type funnel into the internal constructor, which
            // reads both the wrapped "request" and the base fields.
            return new SetOwnerRequestMessage(element);
        }

        /// <summary>
        /// Gets a <see cref="SetOwnerRequestMessage"/> from the <paramref name="element"/>.<paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The element to get the data out from.</param>
        /// <param name="propertyName">The name of the property to get the data out from.</param>
        /// <returns>The extracted data out of the element property name.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequestMessage GetSetOwnerRequestMessage(this JsonElement element, string propertyName)
        {
            // The static lambda allocates no closure; parsing of the property value is identical
            // to the element overload.
            return element.GetObject(propertyName, static (e) => GetSetOwnerRequestMessage(e));
        }

        /// <summary>
        /// Tries to get a <see cref="SetOwnerRequestMessage"/> from the <paramref name="element"/>.<paramref name="propertyName"/>.
        /// </summary>
        /// <param name="element">The element that contains the property name and its value.</param>
        /// <param name="propertyName">The name of the property that is contained in the object.</param>
        /// <returns>Returns the marked property value otherwise it returns null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequestMessage? TryGetSetOwnerRequestMessage(this JsonElement element, string propertyName)
        {
            // This differs from GetSetOwnerRequestMessage only in the nullable result;
            // missing-property handling belongs to TryGetObject.
            return element.TryGetObject(propertyName, static (e) => GetSetOwnerRequestMessage(e));
        }

        /// <summary>
        /// Converts the <see cref="JsonElement"/> .
        /// </summary>
        /// <param name="element">The element that contains the values to convert to a array of <see cref="SetOwnerRequestMessage"/>.</param>
        /// <returns>The converted element as a array of <see cref="SetOwnerRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetOwnerRequestMessage> GetSetOwnerRequestMessageArray(this JsonElement element)
        {
            // The element itself is treated as the array, with each entry parsed as a full
            // SetOwnerRequestMessage.
            return element.GetObjectArray(static (e) => GetSetOwnerRequestMessage(e));
        }

        /// <summary>
        /// Gets the <see cref="JsonElement"/> "PropertyName" array.
        /// </summary>
        /// <param name="element">The element that contains the property name of "PropertyName".</param>
        /// <returns>The array of <see cref="SetOwnerRequestMessage"/> objects or null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetOwnerRequestMessage> GetSetOwnerRequestMessageArray(this JsonElement element, string propertyName)
        {
            // This is the non-nullable counterpart of the Try array overload below.
            return element.GetObjectArray(propertyName, static (e) => GetSetOwnerRequestMessage(e));
        }

        /// <summary>
        /// Tries to get the <see cref="JsonElement"/> "PropertyName" array.
        /// </summary>
        /// <param name="element">The element that contains the property name of "PropertyName".</param>
        /// <returns>The array of <see cref="SetOwnerRequestMessage"/> objects or null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetOwnerRequestMessage>? TryGetSetOwnerRequestMessageArray(this JsonElement element, string propertyName)
        {
            // Keep this in step with the single-value Try overload so null and absent handling
            // match.
            return element.TryGetObjectArray(propertyName, static (e) => GetSetOwnerRequestMessage(e));
        }
    }
}
