/*
 * Extension methods that read AddDeviceNotificationMessage values from System.Text.Json
 * JsonElement values. The single-element overload is the only one that builds a message itself,
 * through the type's internal JsonElement constructor. Every other overload passes that overload
 * as a method-group converter to the shared GetObject, TryGetObject and GetObjectArray helpers,
 * and those helpers decide how the named property or array is located.
 */
#nullable enable

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests {
    /// <summary>
    /// Extension methods which perform JSON serialization and deserialization for AddDeviceNotificationMessage.
    /// </summary>
    public static class AddDeviceNotificationMessageJsonSerializer {
        /// <summary>
        /// AggressiveInlining asks the JIT to inline these one-line wrappers, so the extra call
        /// layer costs little. The element passed here must be the message object itself, not a
        /// parent that holds it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddDeviceNotificationMessage GetAddDeviceNotificationMessage(this JsonElement element) => new AddDeviceNotificationMessage(element);
        /// <summary>
        /// Looks up propertyName on the parent element and converts it with the overload above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddDeviceNotificationMessage GetAddDeviceNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddDeviceNotificationMessage);
        /// <summary>
        /// Unlike the overload above, the result is declared nullable, so callers must handle a
        /// null message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddDeviceNotificationMessage? TryGetAddDeviceNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddDeviceNotificationMessage);
        /// <summary>
        /// Treats the element itself as the array and uses the single-element overload as the item
        /// converter. Use the next overload when the array sits under a property instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetAddDeviceNotificationMessage);
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddDeviceNotificationMessage);
        /// <summary>
        /// The list itself is declared nullable here, which is separate from any item being empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceNotificationMessage>? TryGetAddDeviceNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddDeviceNotificationMessage);
    }
}
