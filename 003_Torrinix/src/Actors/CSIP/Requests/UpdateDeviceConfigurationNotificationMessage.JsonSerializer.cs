/*
 * Turns JsonElement values into UpdateDeviceConfigurationNotificationMessage objects, either
 * singly, from a named property, or as read-only lists. The first overload hands the element to
 * the internal constructor, which adds no parsing of its own and passes everything to the
 * NotificationMessage base. Each later overload wraps that first call in a static lambda and
 * passes it as the allocator to a shared helper, which locates the property or array elements.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP.Requests;

public static class UpdateDeviceConfigurationNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationNotificationMessage GetUpdateDeviceConfigurationNotificationMessage(this JsonElement element)
    {
        // All fields, including the response and target actor data, are read by the base
        // NotificationMessage constructor; this type contributes only its fixed RequestType.
        return new UpdateDeviceConfigurationNotificationMessage(in element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationNotificationMessage GetUpdateDeviceConfigurationNotificationMessage(this JsonElement element, string propertyName)
    {
        // The ! suppresses nullable warnings for the allocator's result without any runtime check.
        return element.GetObject(propertyName, allocator: static e => e.GetUpdateDeviceConfigurationNotificationMessage()!);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateDeviceConfigurationNotificationMessage TryGetUpdateDeviceConfigurationNotificationMessage(this JsonElement element, string propertyName)
    {
        // This Try form keeps the result unannotated, and how a missing property is handled is
        // left to TryGetObject.
        return element.TryGetObject(propertyName, allocator: static e => e.GetUpdateDeviceConfigurationNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationNotificationMessage> GetUpdateDeviceConfigurationNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(allocator: static e => e.GetUpdateDeviceConfigurationNotificationMessage()!);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationNotificationMessage> GetUpdateDeviceConfigurationNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, allocator: static e => e.GetUpdateDeviceConfigurationNotificationMessage()!);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateDeviceConfigurationNotificationMessage> TryGetUpdateDeviceConfigurationNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // The explicit type argument types the list as this message type, because the static
        // lambda has no ! on its result.
        return element.TryGetObjectArray<UpdateDeviceConfigurationNotificationMessage>(propertyName, allocator: static e => e.GetUpdateDeviceConfigurationNotificationMessage());
    }
}
