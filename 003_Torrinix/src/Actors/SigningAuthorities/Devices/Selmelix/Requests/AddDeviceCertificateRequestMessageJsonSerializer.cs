/*
 * Extension methods that turn a JsonElement into AddDeviceCertificateRequestMessage instances,
 * singly or as lists, read from the element itself or from a named property. Every overload ends
 * in the single-argument GetAddDeviceCertificateRequestMessage. The Torrinix.Text.Json helpers
 * GetObject, TryGetObject, GetObjectArray and TryGetObjectArray receive it as their converter, so
 * any change to how one message is read reaches all of them.
 */
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

public static class AddDeviceCertificateRequestMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessage(this System.Text.Json.JsonElement element)
    {
        // Passes the element straight to the internal JSON constructor, which expects a "request"
        // property inside it.
        return new AddDeviceCertificateRequestMessage(element);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Looks up propertyName and converts its value with the overload above.
        return element.GetObject(propertyName, GetAddDeviceCertificateRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage TryGetAddDeviceCertificateRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Same lookup through TryGetObject; that helper decides how an absent property is treated.
        return element.TryGetObject(propertyName, GetAddDeviceCertificateRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArray(this System.Text.Json.JsonElement element)
    {
        // The element itself is the array, and each item goes through the single-element
        // converter.
        return element.GetObjectArray(GetAddDeviceCertificateRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Array stored under propertyName, converted item by item.
        return element.GetObjectArray(propertyName, GetAddDeviceCertificateRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddDeviceCertificateRequestMessage> TryGetAddDeviceCertificateRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Array variant of the TryGet lookup for a named property.
        return element.TryGetObjectArray(propertyName, GetAddDeviceCertificateRequestMessage);
    }
}
