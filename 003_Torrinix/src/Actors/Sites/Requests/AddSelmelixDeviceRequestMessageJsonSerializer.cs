namespace Torrinix.Actors.Sites.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using Text.Json;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Extension methods that turn JSON elements into AddSelmelixDeviceRequestMessage instances; each
    /// one ends up calling the JsonElement constructor, so any change to how the message parses
    /// belongs in that constructor.
    /// </summary>
    public static class AddSelmelixDeviceRequestMessageJsonSerializer
    {
        /// <summary>Shortcut to <see cref="AddSelmelixDeviceRequestMessage"/> constructor to deserialize data from a JSON object.</summary>
        /// <param name="element">The JSON element containing the text used to populate the <see cref="AddSelmelixDeviceRequestMessage"/>.</param>
        /// <returns>A new instance of <see cref="AddSelmelixDeviceRequestMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessage(this JsonElement element)
        {
            // Every other overload here passes this method as the element factory, so the
            // property-name and array forms parse each element exactly the way this one does.
            return new AddSelmelixDeviceRequestMessage(element);
        }

        /// <summary>Return a new instance of <see cref="AddSelmelixDeviceRequestMessage" />,
        /// deserializing it from JSON.</summary>
        /// <param name="element"><see cref="JsonElement" /> instance</param>
        /// <param name="propertyName">Property name to search for <see cref="AddSelmelixDeviceRequestMessage" /> data</param>
        /// <returns>A populated instance of <see cref="AddSelmelixDeviceRequestMessage" /> type.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="propertyName" /> does not exist, or is null, empty, or whitespace</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessage(this JsonElement element, string propertyName)
        {
            // The exception contract in the doc comment comes from GetObject; this wrapper only
            // hands over the name and the factory.
            return element.GetObject(propertyName, GetAddSelmelixDeviceRequestMessage);
        }

        /// <summary>Return a new instance of <see cref="AddSelmelixDeviceRequestMessage"/>,
        /// deserializing it from JSON, or <c>null</c> if not found.</summary>
        /// <param name="element"><see cref="JsonElement" /> instance</param>
        /// <param name="propertyName">Property name to search for <see cref="AddSelmelixDeviceRequestMessage" /> data</param>
        /// <returns>A populated instance of <see cref="AddSelmelixDeviceRequestMessage"/> type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceRequestMessage? TryGetAddSelmelixDeviceRequestMessage(this JsonElement element, string propertyName)
        {
            // Unlike the Get form above, this one returns null when the property is missing
            // instead of throwing.
            return element.TryGetObject(propertyName, GetAddSelmelixDeviceRequestMessage);
        }

        /// <summary>Creates an enumeration from the instance of <see cref="JsonElement"/>.</summary>
        /// <param name="element">JSON element</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceRequestMessage"/> otherwise, <c>null</c>..</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceRequestMessage> GetAddSelmelixDeviceRequestMessageArray(this JsonElement element)
        {
            // GetObjectArray's return value is cast to IReadOnlyList, so the cast fails at run
            // time if that helper ever returns a type that does not implement the interface.
            return (IReadOnlyList<AddSelmelixDeviceRequestMessage>)element.GetObjectArray(GetAddSelmelixDeviceRequestMessage);
        }

        /// <summary>Creates an enumeration of objects named <paramref name="propertyName"/> from <paramref name="element"/>.</summary>
        /// <param name="element">JSON element</param>
        /// <param name="propertyName">Property name of Response data</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceRequestMessage"/> otherwise, <c>null</c>..</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceRequestMessage> GetAddSelmelixDeviceRequestMessageArray(this JsonElement element, string propertyName)
        {
            // The same cast applies here; every element of the named array goes through the
            // single-element factory above.
            return (IReadOnlyList<AddSelmelixDeviceRequestMessage>)element.GetObjectArray(propertyName, GetAddSelmelixDeviceRequestMessage);
        }

        /// <summary>Tries to create an enumeration of objects named <paramref name="propertyName"/> from <paramref name="element"/>, else empty enumeration when not found.</summary>
        /// <param name="element">JSON element</param>
        /// <param name="propertyName">Property name of Response data</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceRequestMessage"/> otherwise, <c>null</c>..</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceRequestMessage> TryGetAddSelmelixDeviceRequestMessageArray(this JsonElement element, string propertyName)
        {
            // The Try form is meant to yield an empty list when the property is absent, but the
            // result is cast without a null check, so TryGetObjectArray is what decides whether
            // callers can receive null.
            return (IReadOnlyList<AddSelmelixDeviceRequestMessage>)element.TryGetObjectArray(propertyName, GetAddSelmelixDeviceRequestMessage);
        }

    }
}
