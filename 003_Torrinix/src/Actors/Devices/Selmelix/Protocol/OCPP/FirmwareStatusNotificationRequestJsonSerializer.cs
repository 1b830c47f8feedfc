/*
 * Exposes FirmwareStatusNotificationRequest parsing as JsonElement extension methods. Only the
 * parameterless overload builds a record itself, through the internal JSON constructor. Every
 * other overload passes that method group as the per-element parser to the generic GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray helpers, which find the property or array
 * items to parse.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    public static class FirmwareStatusNotificationRequestJsonSerializer
    {
        /// <summary>
        /// Reads requestId and status directly from element with the non-Try readers, so element
        /// must be the request object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareStatusNotificationRequest GetFirmwareStatusNotificationRequest(this JsonElement element) => new FirmwareStatusNotificationRequest(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareStatusNotificationRequest GetFirmwareStatusNotificationRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetFirmwareStatusNotificationRequest);
        /// <summary>
        /// The Try forms use the same parser and differ only in calling the Try helpers. Their
        /// return types are the same non-nullable record or list as the Get forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareStatusNotificationRequest TryGetFirmwareStatusNotificationRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetFirmwareStatusNotificationRequest);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareStatusNotificationRequest> GetFirmwareStatusNotificationRequestArray(this JsonElement element) => element.GetObjectArray(GetFirmwareStatusNotificationRequest);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareStatusNotificationRequest> GetFirmwareStatusNotificationRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetFirmwareStatusNotificationRequest);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareStatusNotificationRequest> TryGetFirmwareStatusNotificationRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetFirmwareStatusNotificationRequest);
    }
}
