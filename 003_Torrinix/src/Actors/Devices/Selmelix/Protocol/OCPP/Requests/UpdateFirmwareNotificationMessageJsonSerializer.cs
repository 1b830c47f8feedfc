/*
 * Extension methods on JsonElement that read UpdateFirmwareNotificationMessage records, built like
 * the other JSON readers. Every overload ends in the single-element method, which calls the
 * record's JSON constructor. The property and array forms pass that method as the converter to
 * generic object helpers. The Get and Try forms differ only in which helper they call, so any
 * handling of missing values belongs to those helpers.
 */
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

#nullable enable

public static class UpdateFirmwareNotificationMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareNotificationMessage GetUpdateFirmwareNotificationMessage(this JsonElement element)
    {
        // Expects element to be the object itself, not a parent that holds it.
        return new UpdateFirmwareNotificationMessage(element);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareNotificationMessage GetUpdateFirmwareNotificationMessage(this JsonElement element, string propertyName)
    {
        // Looks up propertyName on element and converts the value found with the overload above.
        return element.GetObject(propertyName, GetUpdateFirmwareNotificationMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareNotificationMessage TryGetUpdateFirmwareNotificationMessage(this JsonElement element, string propertyName)
    {
        // Same converter as the Get form; only the helper changes.
        return element.TryGetObject(propertyName, GetUpdateFirmwareNotificationMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareNotificationMessage> GetUpdateFirmwareNotificationMessageArray(this JsonElement element)
    {
        // Treats element itself as the array and converts each item with the single-element
        // reader.
        return element.GetObjectArray(GetUpdateFirmwareNotificationMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareNotificationMessage> GetUpdateFirmwareNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Reads the array under propertyName with the same per-item converter.
        return element.GetObjectArray(propertyName, GetUpdateFirmwareNotificationMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareNotificationMessage> TryGetUpdateFirmwareNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Try variant of the array read, with the same converter.
        return element.TryGetObjectArray(propertyName, GetUpdateFirmwareNotificationMessage);
    }
}
