/*
 * Extension methods that read AddAutomaticTranferSwitchNotificationMessage values out of a
 * JsonElement. The single-element reader hands the element straight to the message's constructor.
 * Every other method passes that reader as a method group to the shared GetObject, TryGetObject,
 * GetObjectArray or TryGetObjectArray helpers, which locate the named property or array items. A
 * change to how one message is built therefore reaches every entry point here.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    public static class AddAutomaticTranferSwitchNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Base reader: expects the element to be the message object itself, not a parent holding
        /// it under a property name.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage GetAddAutomaticTranferSwitchNotificationMessage(this JsonElement element) => new AddAutomaticTranferSwitchNotificationMessage(element);

        /// <summary>
        /// Reads the message stored under propertyName of this element, using the single-element
        /// reader for the value found.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage GetAddAutomaticTranferSwitchNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddAutomaticTranferSwitchNotificationMessage);

        /// <summary>
        /// Same lookup as the method above but through the TryGetObject helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddAutomaticTranferSwitchNotificationMessage TryGetAddAutomaticTranferSwitchNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddAutomaticTranferSwitchNotificationMessage);

        /// <summary>
        /// Treats this element as the array itself and builds one message per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> GetAddAutomaticTranferSwitchNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetAddAutomaticTranferSwitchNotificationMessage);

        /// <summary>
        /// Reads the array stored under propertyName rather than this element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> GetAddAutomaticTranferSwitchNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddAutomaticTranferSwitchNotificationMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddAutomaticTranferSwitchNotificationMessage> TryGetAddAutomaticTranferSwitchNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddAutomaticTranferSwitchNotificationMessage);
    }
}
