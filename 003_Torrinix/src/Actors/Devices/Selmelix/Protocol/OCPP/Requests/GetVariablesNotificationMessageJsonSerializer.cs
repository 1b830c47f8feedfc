/*
 * Extension methods on JsonElement that read GetVariablesNotificationMessage records from JSON.
 * The element-only overload calls the record's internal JSON constructor, and every other overload
 * passes that overload to a Torrinix.Text.Json helper as the item reader. A single object, a named
 * property and an array therefore all end in the same constructor. The Try forms return a nullable
 * result and the Get forms do not.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class GetVariablesNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesNotificationMessage GetGetVariablesNotificationMessage(this JsonElement element)
    {
        // Called directly, and also used as the per-item reader by every overload below.
        return new GetVariablesNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesNotificationMessage GetGetVariablesNotificationMessage(this JsonElement element, string propertyName)
    {
        // Locating the named property is left to GetObject, and this method only supplies the
        // reader for the value it finds.
        return element.GetObject<GetVariablesNotificationMessage>(propertyName, GetGetVariablesNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesNotificationMessage? TryGetGetVariablesNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject<GetVariablesNotificationMessage>(propertyName, GetGetVariablesNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesNotificationMessage> GetGetVariablesNotificationMessageArray(this JsonElement element)
    {
        // The explicit cast throws InvalidCastException if the collection returned by the helper
        // does not implement IReadOnlyList.
        return (IReadOnlyList<GetVariablesNotificationMessage>)element.GetObjectArray<GetVariablesNotificationMessage>(GetGetVariablesNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesNotificationMessage> GetGetVariablesNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return (IReadOnlyList<GetVariablesNotificationMessage>)element.GetObjectArray<GetVariablesNotificationMessage>(propertyName, GetGetVariablesNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesNotificationMessage>? TryGetGetVariablesNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // The nullable cast lets a null result from the helper pass through unchanged.
        return (IReadOnlyList<GetVariablesNotificationMessage>?)element.TryGetObjectArray<GetVariablesNotificationMessage>(propertyName, GetGetVariablesNotificationMessage);
    }
}
