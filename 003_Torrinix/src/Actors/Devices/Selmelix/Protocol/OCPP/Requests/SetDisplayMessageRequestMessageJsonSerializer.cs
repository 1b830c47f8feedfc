/*
 * Extension methods that turn JsonElement values into SetDisplayMessageRequestMessage instances,
 * one at a time or as lists. The single-element overload calls that type's JsonElement
 * constructor. Each other overload passes it as a delegate to the GetObject, TryGetObject,
 * GetObjectArray or TryGetObjectArray helper, so parsing rules stay with the constructor and these
 * wrappers add no logic of their own.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class SetDisplayMessageRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageRequestMessage GetSetDisplayMessageRequestMessage(this JsonElement element)
    {
        return new SetDisplayMessageRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageRequestMessage GetSetDisplayMessageRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSetDisplayMessageRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetDisplayMessageRequestMessage TryGetSetDisplayMessageRequestMessage(this JsonElement element, string propertyName)
    {
        // Differs from the Get form only in calling TryGetObject.
        return element.TryGetObject(propertyName, GetSetDisplayMessageRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageRequestMessage> GetSetDisplayMessageRequestMessageArray(this JsonElement element)
    {
        // Reads the element itself as the array, with no property lookup.
        return element.GetObjectArray(GetSetDisplayMessageRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageRequestMessage> GetSetDisplayMessageRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSetDisplayMessageRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetDisplayMessageRequestMessage> TryGetSetDisplayMessageRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Differs from the array overload that takes a property name only in calling
        // TryGetObjectArray.
        return element.TryGetObjectArray(propertyName, GetSetDisplayMessageRequestMessage);
    }
}
