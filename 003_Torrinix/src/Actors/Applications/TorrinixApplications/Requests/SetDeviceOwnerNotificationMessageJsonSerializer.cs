/*
 * Adds JsonElement extension methods that turn JSON into SetDeviceOwnerNotificationMessage
 * objects, one at a time or as lists, either from the element itself or from a named property of
 * it. Every overload ends in the internal constructor that takes a JsonElement. The property and
 * array forms hand GetSetDeviceOwnerNotificationMessage to the shared JsonElementExtensions
 * helpers as a static allocator, so each element they pick is parsed the same way. The Get forms
 * are typed to return a non-null result, and the Try forms are typed to allow null.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class SetDeviceOwnerNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerNotificationMessage GetSetDeviceOwnerNotificationMessage(this System.Text.Json.JsonElement element)
    {
        // Calls the internal constructor, which lets callers outside this assembly build the
        // message from JSON.
        return new SetDeviceOwnerNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerNotificationMessage GetSetDeviceOwnerNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Finding propertyName, and any handling of a missing or null value, belong to GetObject.
        // This method only supplies the allocator, which is static so that it captures nothing.
        return Torrinix.Text.Json.JsonElementExtensions.GetObject<SetDeviceOwnerNotificationMessage>(
            element: element,
            propertyName: propertyName,
            allocator: static element => element.GetSetDeviceOwnerNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDeviceOwnerNotificationMessage? TryGetSetDeviceOwnerNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // The nullable type argument lets the helper's result be null, which matches this method's
        // nullable return.
        return Torrinix.Text.Json.JsonElementExtensions.TryGetObject<SetDeviceOwnerNotificationMessage?>(
            element: element,
            propertyName: propertyName,
            allocator: static element => element.GetSetDeviceOwnerNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerNotificationMessage> GetSetDeviceOwnerNotificationMessageArray(this System.Text.Json.JsonElement element)
    {
        return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<SetDeviceOwnerNotificationMessage>(element,
            static element => element.GetSetDeviceOwnerNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerNotificationMessage> GetSetDeviceOwnerNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<SetDeviceOwnerNotificationMessage>(
            element: element,
            propertyName: propertyName,
            allocator: static element => element.GetSetDeviceOwnerNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDeviceOwnerNotificationMessage>? TryGetSetDeviceOwnerNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<SetDeviceOwnerNotificationMessage>(
            element: element,
            propertyName: propertyName,
            allocator: static element => element.GetSetDeviceOwnerNotificationMessage());
    }
}
