/*
 * Extension methods that read DecommissionTariffNotificationMessage instances from JSON, from the
 * element itself or from a named property, singly or as read-only lists. Every variant ends in the
 * internal JsonElement constructor, which passes the element to the NotificationMessage base to
 * parse. The named and list forms hand a non-capturing static lambda to shared GetObject,
 * TryGetObject, GetObjectArray and TryGetObjectArray helpers, which find the target element or
 * elements and call the lambda on each.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests
{
    public static class DecommissionTariffNotificationMessageJsonSerializer
    {
        #region GetDecommissionTariffNotificationMessage

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffNotificationMessage GetDecommissionTariffNotificationMessage(this global::System.Text.Json.JsonElement element)
        {
            // The element must be the message object itself; all parsing happens in the base
            // constructor.
            return new DecommissionTariffNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffNotificationMessage GetDecommissionTariffNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // The helper selects the named property and the lambda builds the message from it.
            return element.GetObject(propertyName, allocator: static element => element.GetDecommissionTariffNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DecommissionTariffNotificationMessage? TryGetDecommissionTariffNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Nullable return type, so callers must handle null.
            return element.TryGetObject(propertyName, allocator: static element => element.GetDecommissionTariffNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DecommissionTariffNotificationMessage> GetDecommissionTariffNotificationMessageArray(this global::System.Text.Json.JsonElement element)
        {
            // No property name is given, so the element itself is read as the array of messages.
            return element.GetObjectArray(allocator: static element => element.GetDecommissionTariffNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DecommissionTariffNotificationMessage> GetDecommissionTariffNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Reads the array stored under propertyName, building each item through the same
            // allocator.
            return element.GetObjectArray(propertyName, allocator: static element => element.GetDecommissionTariffNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<DecommissionTariffNotificationMessage>? TryGetDecommissionTariffNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Nullable list variant; check for null before enumerating.
            return element.TryGetObjectArray(propertyName, allocator: static element => element.GetDecommissionTariffNotificationMessage());
        }

        #endregion GetDecommissionTariffNotificationMessage
    }
}
