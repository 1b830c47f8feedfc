/*
 * Provides extension methods on JsonElement that read an AddHvacDeviceNotificationMessage from the
 * element itself, from a named property, or from an array. The single-element reader is passed as
 * a method group to the GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers, so
 * every path ends in the message's JSON constructor. The Get and TryGet variants differ only in
 * which helper they call.
 */
namespace Torrinix.Actors.Sites.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using Torrinix.Text.Json;
    using Torrinix.Messaging;

    /// <summary>
    /// Each of the five property and array overloads calls the first overload as its per-element
    /// reader. Changing that overload's signature or behaviour therefore changes all of them.
    /// </summary>
    public static class AddHvacDeviceNotificationMessageJsonSerializer
    {
        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage GetAddHvacDeviceNotificationMessage(
            this JsonElement element) => new AddHvacDeviceNotificationMessage(element);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage GetAddHvacDeviceNotificationMessage(
            this JsonElement element,
            string propertyName) => element.GetObject(propertyName, GetAddHvacDeviceNotificationMessage);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage TryGetAddHvacDeviceNotificationMessage(
            this JsonElement element,
            string propertyName) => element.TryGetObject(propertyName, GetAddHvacDeviceNotificationMessage);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> GetAddHvacDeviceNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetAddHvacDeviceNotificationMessage);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> GetAddHvacDeviceNotificationMessageArray(
            this JsonElement element,
            string propertyName) => element.GetObjectArray(propertyName, GetAddHvacDeviceNotificationMessage);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> TryGetAddHvacDeviceNotificationMessageArray(
            this JsonElement element,
            string propertyName) => element.TryGetObjectArray(propertyName, GetAddHvacDeviceNotificationMessage);
    }
}
