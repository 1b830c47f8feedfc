/*
 * Extension methods on JsonElement that turn JSON into GetVariablesRequestMessage records. Every
 * overload ends in the element-only one, which calls the internal JSON constructor. That
 * constructor reads the nested "request" property before the base reads the rest. An element
 * handed to these methods is therefore expected to be the message object itself, not its inner
 * request.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// JSON readers for GetVariablesRequestMessage. The Get forms use the GetObject helpers from
/// Torrinix.Text.Json, and the Try forms return null where that helper does.
/// </summary>
public static class GetVariablesRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesRequestMessage GetGetVariablesRequestMessage(this JsonElement element)
    {
        // Called directly, and also used as the per-item reader by every overload below.
        return new GetVariablesRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesRequestMessage GetGetVariablesRequestMessage(this JsonElement element, string propertyName)
    {
        // Locating the named property is left to GetObject, and this method only supplies the
        // reader.
        return element.GetObject<GetVariablesRequestMessage>(propertyName, GetGetVariablesRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesRequestMessage? TryGetGetVariablesRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject<GetVariablesRequestMessage>(propertyName, GetGetVariablesRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesRequestMessage> GetGetVariablesRequestMessageArray(this JsonElement element)
    {
        // Each array item is read by the element-only overload, and the cast to IReadOnlyList
        // throws if the collection returned by the helper does not implement it.
        return (IReadOnlyList<GetVariablesRequestMessage>)element.GetObjectArray<GetVariablesRequestMessage>(GetGetVariablesRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesRequestMessage> GetGetVariablesRequestMessageArray(this JsonElement element, string propertyName)
    {
        return (IReadOnlyList<GetVariablesRequestMessage>)element.GetObjectArray<GetVariablesRequestMessage>(propertyName, GetGetVariablesRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesRequestMessage>? TryGetGetVariablesRequestMessageArray(this JsonElement element, string propertyName)
    {
        // The nullable cast keeps a null from the helper as null.
        return (IReadOnlyList<GetVariablesRequestMessage>?)element.TryGetObjectArray<GetVariablesRequestMessage>(propertyName, GetGetVariablesRequestMessage);
    }
}
