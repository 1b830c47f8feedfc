/*
 * Extension methods reading AddDeviceNotificationMessage values from JSON, from the element
 * itself, from a named property, or as arrays of either. All paths end in the single-argument
 * GetAddDeviceNotificationMessage. It is passed as a method group to the GetObject, TryGetObject,
 * GetObjectArray and TryGetObjectArray helpers from Torrinix.Text.Json.
 */
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

public static class AddDeviceNotificationMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage GetAddDeviceNotificationMessage(this System.Text.Json.JsonElement element)
    {
        // The whole element goes to the internal constructor, which leaves all reading to the
        // NotificationMessage base.
        return new AddDeviceNotificationMessage(element);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage GetAddDeviceNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Reads the value under propertyName with the converter above.
        return element.GetObject(propertyName, GetAddDeviceNotificationMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage TryGetAddDeviceNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // TryGetObject decides what happens when propertyName is missing.
        return element.TryGetObject(propertyName, GetAddDeviceNotificationMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArray(this System.Text.Json.JsonElement element)
    {
        // Treats the element as an array and converts each item.
        return element.GetObjectArray(GetAddDeviceNotificationMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Array under propertyName, converted item by item.
        return element.GetObjectArray(propertyName, GetAddDeviceNotificationMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceNotificationMessage> TryGetAddDeviceNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Try form of the named-array read.
        return element.TryGetObjectArray(propertyName, GetAddDeviceNotificationMessage);
    }
}
