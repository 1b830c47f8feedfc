/*
 * Turns System.Text.Json elements into SelmelixControlStatusNotificationMessage values. Only the
 * element-level overload constructs a message, through the message's JsonElement constructor. Each
 * other overload hands the GetSelmelixControlStatusNotificationMessage method group to a
 * Torrinix.Text.Json helper as its reader, so a change to how one message is read is made in a
 * single place.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// Extension methods that read a SelmelixControlStatusNotificationMessage from a JsonElement,
    /// either from the element itself or from one of its named properties, singly or as an array.
    /// </summary>
    public static class SelmelixControlStatusNotificationMessageJsonSerializer
    {

        /// <summary>
        /// Reads the message from the element it is called on. This overload is also the reader
        /// that the property and array helpers below are given.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusNotificationMessage GetSelmelixControlStatusNotificationMessage(this JsonElement element)
            => new SelmelixControlStatusNotificationMessage(element);

        /// <summary>
        /// Looks up propertyName through GetObject with the reader above. Unlike the Try form that
        /// follows, its return type is not nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusNotificationMessage GetSelmelixControlStatusNotificationMessage(this JsonElement element, string propertyName)
            => element.GetObject<SelmelixControlStatusNotificationMessage>(propertyName, GetSelmelixControlStatusNotificationMessage);

        /// <summary>
        /// Same lookup through TryGetObject; the caller must check the nullable result before using
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatusNotificationMessage? TryGetSelmelixControlStatusNotificationMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetSelmelixControlStatusNotificationMessage);

        /// <summary>
        /// Reads the element itself as an array, with no property lookup, by passing the reader to
        /// GetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusNotificationMessage> GetSelmelixControlStatusNotificationMessageArray(this JsonElement element)
            => element.GetObjectArray(GetSelmelixControlStatusNotificationMessage);

        /// <summary>
        /// Array read of the named property through GetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusNotificationMessage> GetSelmelixControlStatusNotificationMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixControlStatusNotificationMessage);

        /// <summary>
        /// Nullable counterpart of the named array read, backed by TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatusNotificationMessage>? TryGetSelmelixControlStatusNotificationMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixControlStatusNotificationMessage);
    }
}
