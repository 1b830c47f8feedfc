/*
 * Offers public JsonElement extension methods that turn JSON into
 * SelmelixActivityLogDeleteRequestMessage values through the message's JsonElement constructor.
 * The readers cover the element itself, a named property and arrays, with TryGet forms for
 * properties. They rely on the GetObject, TryGetObject, GetObjectArray and TryGetObjectArray
 * helpers.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Extension methods that build SelmelixActivityLogDeleteRequestMessage from JSON. Every overload
/// funnels through the single-element overload, so a change to how one message is read from JSON
/// belongs there.
/// </summary>
public static class SelmelixActivityLogDeleteRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequestMessage GetSelmelixActivityLogDeleteRequestMessage(this JsonElement element) =>
        new SelmelixActivityLogDeleteRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequestMessage GetSelmelixActivityLogDeleteRequestMessage(this JsonElement element, string propertyName)
    {
        // The static lambda captures no state, so no closure is allocated on each call. The helper
        // applies it to the value found under propertyName.
        return element.GetObject<SelmelixActivityLogDeleteRequestMessage>(propertyName, static element => element.GetSelmelixActivityLogDeleteRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequestMessage TryGetSelmelixActivityLogDeleteRequestMessage(this JsonElement element, string propertyName)
    {
        // Uses the same reader as the Get form; TryGetObject alone decides what happens when
        // propertyName is not present.
        return element.TryGetObject(propertyName, static element => element.GetSelmelixActivityLogDeleteRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteRequestMessage> GetSelmelixActivityLogDeleteRequestMessageArray(this JsonElement element)
    {
        // With no property name, the element itself is treated as the array and each item is
        // parsed separately.
        return element.GetObjectArray(static element => element.GetSelmelixActivityLogDeleteRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteRequestMessage> GetSelmelixActivityLogDeleteRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static element => element.GetSelmelixActivityLogDeleteRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteRequestMessage> TryGetSelmelixActivityLogDeleteRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Array counterpart of the TryGet form, pairing TryGetObjectArray with the same per-item
        // reader.
        return element.TryGetObjectArray(propertyName, static element => element.GetSelmelixActivityLogDeleteRequestMessage());
    }
}
