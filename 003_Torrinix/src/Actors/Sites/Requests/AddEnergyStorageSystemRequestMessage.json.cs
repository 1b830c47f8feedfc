/*
 * Lets add-energy-storage-system request messages be rebuilt from JSON, with the same overload set
 * and naming as the notification serializer. The overload taking no property name is the single
 * point where a message is constructed. The named-property and array overloads differ only in
 * which helper receives it, so any change to how these requests are built belongs in that one
 * method.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Extension methods that read AddEnergyStorageSystemRequestMessage values out of a
    /// JsonElement, one by one or as arrays, by passing a constructor callback to the shared
    /// Torrinix.Text.Json helpers.
    /// </summary>
    public static class AddEnergyStorageSystemRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage GetAddEnergyStorageSystemRequestMessage(this JsonElement element)
        {
            // Requires AddEnergyStorageSystemRequestMessage to have a JsonElement constructor
            // reachable from this assembly; the element is passed on unchecked.
            return new AddEnergyStorageSystemRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage? GetAddEnergyStorageSystemRequestMessage(this JsonElement element, string propertyName)
        {
            // GetObject resolves the property and invokes the callback; the nullable return
            // follows that helper's contract.
            return element.GetObject(propertyName, static (JsonElement json) => GetAddEnergyStorageSystemRequestMessage(json));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddEnergyStorageSystemRequestMessage? TryGetAddEnergyStorageSystemRequestMessage(this JsonElement element, string propertyName)
        {
            // The type argument is given explicitly, unlike the GetObject call above; both calls
            // use the same constructor callback.
            return element.TryGetObject<AddEnergyStorageSystemRequestMessage>(propertyName, static (JsonElement json)=> GetAddEnergyStorageSystemRequestMessage(json));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage>? GetAddEnergyStorageSystemRequestMessageArray(this JsonElement element)
        {
            // Reads the element itself as an array, building each item through the single-element
            // overload.
            return element.GetObjectArray(static (JsonElement json)=> GetAddEnergyStorageSystemRequestMessage(json));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage>? GetAddEnergyStorageSystemRequestMessageArray(this JsonElement element, string propertyName)
        {
            // Looks up the property first, then builds each array item the same way.
            return element.GetObjectArray(propertyName, static (JsonElement json) => GetAddEnergyStorageSystemRequestMessage(json));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddEnergyStorageSystemRequestMessage>? TryGetAddEnergyStorageSystemRequestMessageArray(this JsonElement element, string propertyName)
        {
            // The Try form hands absent or unusable properties to TryGetObjectArray instead of
            // GetObjectArray.
            return element.TryGetObjectArray(propertyName, static (JsonElement json) => GetAddEnergyStorageSystemRequestMessage(json));
        }
    }
}
