/*
 * Extension methods on JsonElement that read change-availability grain request records. Every
 * overload ends in the single-element method, which calls the record's internal JSON constructor.
 * The property and array forms pass that method as the converter to generic object helpers, which
 * own the handling of missing properties and bad input. The Get and Try forms differ only in which
 * helper they call.
 */
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

#nullable enable

public static class ChangeAvailabilityGrainRequestMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityGrainRequestMessage GetChangeAvailabilityGrainRequestMessage(this JsonElement element)
    {
        // Expects element to be the request object itself, not a parent that holds it. The
        // constructor reads the inner "request" property from it.
        return new ChangeAvailabilityGrainRequestMessage(element);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityGrainRequestMessage GetChangeAvailabilityGrainRequestMessage(this JsonElement element, string propertyName)
    {
        // Looks up propertyName on element and converts the value found with the overload above.
        return element.GetObject(propertyName, GetChangeAvailabilityGrainRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityGrainRequestMessage TryGetChangeAvailabilityGrainRequestMessage(this JsonElement element, string propertyName)
    {
        // Same converter as the Get form; only the helper called changes.
        return element.TryGetObject(propertyName, GetChangeAvailabilityGrainRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityGrainRequestMessage> GetChangeAvailabilityGrainRequestMessageArray(this JsonElement element)
    {
        // Treats element itself as the array and converts each item with the single-element
        // reader.
        return element.GetObjectArray(GetChangeAvailabilityGrainRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityGrainRequestMessage> GetChangeAvailabilityGrainRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Reads the array under propertyName, converting each item the same way.
        return element.GetObjectArray(propertyName, GetChangeAvailabilityGrainRequestMessage);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityGrainRequestMessage> TryGetChangeAvailabilityGrainRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetChangeAvailabilityGrainRequestMessage);
    }
}
