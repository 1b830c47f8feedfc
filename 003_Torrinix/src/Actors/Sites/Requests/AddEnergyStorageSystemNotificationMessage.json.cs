/*
 * Turns a JsonElement into AddEnergyStorageSystemNotificationMessage values, reading either the
 * element itself or a named property, singly or as a list. The first overload is the only place a
 * message is built, through the internal JSON constructor. Every other overload passes it as a
 * static lambda to the shared GetObject, TryGetObject, GetObjectArray or TryGetObjectArray
 * helpers, which decide how properties and arrays are located.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
    public static class AddEnergyStorageSystemNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemNotificationMessage GetAddEnergyStorageSystemNotificationMessage(this JsonElement element)
        {
            // The element is handed to the constructor without any kind or null check, so its
            // shape is handled by the base deserializer.
            return new AddEnergyStorageSystemNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemNotificationMessage? GetAddEnergyStorageSystemNotificationMessage(this JsonElement element, string propertyName)
        {
            // The lambda is static, so it cannot capture state, and it only forwards to the
            // overload above.
            return element.GetObject(propertyName, static (JsonElement json) => GetAddEnergyStorageSystemNotificationMessage(json));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemNotificationMessage? TryGetAddEnergyStorageSystemNotificationMessage(this JsonElement element, string propertyName)
        {
            // The callback is the same as above, but it goes through TryGetObject, so how an
            // absent property is reported is decided by that helper rather than here.
            return element.TryGetObject<AddEnergyStorageSystemNotificationMessage>(propertyName, static (JsonElement json)=> GetAddEnergyStorageSystemNotificationMessage(json));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage>? GetAddEnergyStorageSystemNotificationMessageArray(this JsonElement element)
        {
            // Treats the element itself as the array, building each entry with the single-element
            // overload.
            return element.GetObjectArray(static (JsonElement json)=> GetAddEnergyStorageSystemNotificationMessage(json));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage>? GetAddEnergyStorageSystemNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // Looks up the named property first, then builds each array entry as above.
            return element.GetObjectArray(propertyName, static (JsonElement json) => GetAddEnergyStorageSystemNotificationMessage(json));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage>? TryGetAddEnergyStorageSystemNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // Same as the previous overload, except that a missing or unusable property is handled
            // by TryGetObjectArray's rules.
            return element.TryGetObjectArray(propertyName, static (JsonElement json) => GetAddEnergyStorageSystemNotificationMessage(json));
        }
    }
}
