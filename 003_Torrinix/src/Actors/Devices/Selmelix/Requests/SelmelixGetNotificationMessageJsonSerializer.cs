/*
 * Reads SelmelixGetNotificationMessage values out of JSON as extension methods on JsonElement. The
 * single-element overload calls the internal JSON constructor. Each property and array overload
 * hands that overload as a method group to a shared helper from Torrinix.Text.Json, so every path
 * builds messages the same way.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// JSON readers for SelmelixGetNotificationMessage, built in the same way as the request-message
/// readers.
/// </summary>
public static class SelmelixGetNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetNotificationMessage GetSelmelixGetNotificationMessage(this JsonElement element) => new(element);

    /// <summary>
    /// Reads the named property rather than the element itself; the result type is non-null, unlike
    /// the TryGet form below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetNotificationMessage GetSelmelixGetNotificationMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetSelmelixGetNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetNotificationMessage? TryGetSelmelixGetNotificationMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSelmelixGetNotificationMessage);

    /// <summary>
    /// Treats the element itself as the array, in contrast to the overload that takes a property
    /// name.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetNotificationMessage> GetSelmelixGetNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetSelmelixGetNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetNotificationMessage> GetSelmelixGetNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSelmelixGetNotificationMessage);

    /// <summary>
    /// The list itself is nullable here, while its items are still built by the single-element
    /// reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetNotificationMessage>? TryGetSelmelixGetNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSelmelixGetNotificationMessage);
}
