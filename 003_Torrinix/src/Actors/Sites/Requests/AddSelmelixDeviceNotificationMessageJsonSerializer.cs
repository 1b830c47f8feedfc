namespace Torrinix.Actors.Sites.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using Text.Json;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// JSON extension methods for AddSelmelixDeviceNotificationMessage; all overloads parse through
    /// the internal JsonElement constructor.
    /// </summary>
    public static class AddSelmelixDeviceNotificationMessageJsonSerializer
    {
        /// <summary>Shortcut to <see cref="AddSelmelixDeviceNotificationMessage"/> constructor to deserialize data from a JSON object.</summary>
        /// <param name="element">The JSON element containing the text used to populate the <see cref="AddSelmelixDeviceNotificationMessage"/>.</param>
        /// <returns>A new instance of <see cref="AddSelmelixDeviceNotificationMessage"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessage(this JsonElement element)
        {
            // This is the single factory shared by the property-name and array overloads below.
            return new AddSelmelixDeviceNotificationMessage(element);
        }

        /// <summary>Return a new instance of <see cref="AddSelmelixDeviceNotificationMessage" />,
        /// deserializing it from JSON.</summary>
        /// <param name="element"><see cref="JsonElement" /> instance</param>
        /// <param name="propertyName">Property name to search for <see cref="AddSelmelixDeviceNotificationMessage" /> data</param>
        /// <returns>A populated instance of <see cref="AddSelmelixDeviceNotificationMessage" /> type.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="propertyName" /> does not exist, or is null, empty, or whitespace</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessage(this JsonElement element, string propertyName)
        {
            // The exceptions listed in the doc comment are thrown by GetObject, not by this
            // wrapper.
            return element.GetObject(propertyName, GetAddSelmelixDeviceNotificationMessage);
        }

        /// <summary>Return a new instance of <see cref="AddSelmelixDeviceNotificationMessage"/>,
        /// deserializing it from JSON, or <c>null</c> if not found.</summary>
        /// <param name="element"><see cref="JsonElement" /> instance</param>
        /// <param name="propertyName">Property name to search for <see cref="AddSelmelixDeviceNotificationMessage" /> data</param>
        /// <returns>A populated instance of <see cref="AddSelmelixDeviceNotificationMessage"/> type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSelmelixDeviceNotificationMessage? TryGetAddSelmelixDeviceNotificationMessage(this JsonElement element, string propertyName)
        {
            // Returns null when the property is absent instead of throwing.
            return element.TryGetObject(propertyName, GetAddSelmelixDeviceNotificationMessage);
        }

        /// <summary>Creates an enumeration from the instance of <see cref="JsonElement"/>.</summary>
        /// <param name="element">JSON element</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceNotificationMessage"/> otherwise, <c>null</c>..</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceNotificationMessage> GetAddSelmelixDeviceNotificationMessageArray(this JsonElement element)
        {
            // The cast to IReadOnlyList assumes GetObjectArray returns a list type; anything else
            // makes it throw InvalidCastException.
            return (IReadOnlyList<AddSelmelixDeviceNotificationMessage>)element.GetObjectArray(GetAddSelmelixDeviceNotificationMessage);
        }

        /// <summary>Creates an enumeration of objects named <paramref name="propertyName"/> from <paramref name="element"/>.</summary>
        /// <param name="element">JSON element</param>
        /// <param name="propertyName">Property name of Response data</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceNotificationMessage"/> otherwise, <c>null</c>..</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceNotificationMessage> GetAddSelmelixDeviceNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // Each element of the named array is parsed by the single-element factory.
            return (IReadOnlyList<AddSelmelixDeviceNotificationMessage>)element.GetObjectArray(propertyName, GetAddSelmelixDeviceNotificationMessage);
        }

        /// <summary>Tries to create an enumeration of objects named <paramref name="propertyName"/> from <paramref name="element"/>, else empty enumeration when not found.</summary>
        /// <param name="element">JSON element</param>
        /// <param name="propertyName">Property name of Response data</param>
        /// <returns>If properly populated, a new instance of <see cref="AddSelmelixDeviceNotificationMessage"/> otherwise, <c>null</c>..</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddSelmelixDeviceNotificationMessage> TryGetAddSelmelixDeviceNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // No null check follows the cast, so whether callers can get null when the property is
            // missing depends on TryGetObjectArray.
            return (IReadOnlyList<AddSelmelixDeviceNotificationMessage>)element.TryGetObjectArray(propertyName, GetAddSelmelixDeviceNotificationMessage);
        }

    }
}
