/*
 * JSON-side extension methods that produce DeviceDetailsNotificationMessage from a JsonElement:
 * the element itself, a named property, or an array. Only the parameterless method calls the
 * internal constructor. The others pass it as a factory to the Torrinix.Text.Json helpers, so any
 * change to how a notification is read belongs in that constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class DeviceDetailsNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsNotificationMessage GetDeviceDetailsNotificationMessage(this JsonElement element) => new DeviceDetailsNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsNotificationMessage GetDeviceDetailsNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetDeviceDetailsNotificationMessage);

    /// <summary>
    /// Differs from the overload above only in using TryGetObject. Its handling of a missing
    /// property is whatever that helper defines.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsNotificationMessage TryGetDeviceDetailsNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDeviceDetailsNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsNotificationMessage> GetDeviceDetailsNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetDeviceDetailsNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsNotificationMessage> GetDeviceDetailsNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetDeviceDetailsNotificationMessage);

    /// <summary>
    /// Array counterpart of the Try lookup, building each entry with the same single-element
    /// factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsNotificationMessage> TryGetDeviceDetailsNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDeviceDetailsNotificationMessage);
}
