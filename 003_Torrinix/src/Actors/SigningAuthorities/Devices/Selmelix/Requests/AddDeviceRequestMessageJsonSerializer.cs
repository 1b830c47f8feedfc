/*
 * Extension methods that read AddDeviceRequestMessage values from a JsonElement: the element
 * itself, a named property, or arrays of either. The single-argument GetAddDeviceRequestMessage
 * calls the JSON constructor of AddDeviceRequestMessage. Every other overload passes it as the
 * converter to GetObject, TryGetObject, GetObjectArray or TryGetObjectArray.
 */
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

public static class AddDeviceRequestMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage GetAddDeviceRequestMessage(this System.Text.Json.JsonElement element)
    {
        // Direct conversion of this element; every other overload reuses it.
        return new AddDeviceRequestMessage(element);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage GetAddDeviceRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Value under propertyName, converted by the method above.
        return element.GetObject(propertyName, GetAddDeviceRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage TryGetAddDeviceRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // TryGetObject sets the behaviour for a missing property.
        return element.TryGetObject(propertyName, GetAddDeviceRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArray(this System.Text.Json.JsonElement element)
    {
        // Each item of the element, read as an array.
        return element.GetObjectArray(GetAddDeviceRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Array found under propertyName.
        return element.GetObjectArray(propertyName, GetAddDeviceRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceRequestMessage> TryGetAddDeviceRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Try form of the named-array read.
        return element.TryGetObjectArray(propertyName, GetAddDeviceRequestMessage);
    }
}
