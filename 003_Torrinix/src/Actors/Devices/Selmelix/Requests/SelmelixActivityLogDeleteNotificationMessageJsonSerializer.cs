/*
 * Exposes public JsonElement extension methods that read
 * SelmelixActivityLogDeleteNotificationMessage values, whose JSON constructor is internal. A
 * caller can read the element itself, a named property or an array, with Get and TryGet variants
 * for properties. The GetObject and GetObjectArray family of helpers does the property and array
 * work.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// JSON readers for SelmelixActivityLogDeleteNotificationMessage. All of them route through the
/// single-element overload, which calls the internal JSON constructor.
/// </summary>
public static class SelmelixActivityLogDeleteNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteNotificationMessage GetSelmelixActivityLogDeleteNotificationMessage(this JsonElement element) =>
        new SelmelixActivityLogDeleteNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteNotificationMessage GetSelmelixActivityLogDeleteNotificationMessage(this JsonElement element, string propertyName)
    {
        // The lambda is static, so it captures nothing and no closure is allocated per call. The
        // helper applies it to the value it finds under propertyName.
        return element.GetObject<SelmelixActivityLogDeleteNotificationMessage>(propertyName, static element => element.GetSelmelixActivityLogDeleteNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteNotificationMessage TryGetSelmelixActivityLogDeleteNotificationMessage(this JsonElement element, string propertyName)
    {
        // Differs from the Get overload only in calling TryGetObject. How a missing property is
        // handled is decided by that helper.
        return element.TryGetObject(propertyName, static element => element.GetSelmelixActivityLogDeleteNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteNotificationMessage> GetSelmelixActivityLogDeleteNotificationMessageArray(this JsonElement element)
    {
        // Treats the element itself as the array and turns each item into one message with the
        // same reader.
        return element.GetObjectArray(static element => element.GetSelmelixActivityLogDeleteNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteNotificationMessage> GetSelmelixActivityLogDeleteNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static element => element.GetSelmelixActivityLogDeleteNotificationMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteNotificationMessage> TryGetSelmelixActivityLogDeleteNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static element => element.GetSelmelixActivityLogDeleteNotificationMessage());
    }
}
