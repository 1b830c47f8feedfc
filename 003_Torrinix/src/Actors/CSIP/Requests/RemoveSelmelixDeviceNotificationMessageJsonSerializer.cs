/*
 * Reads RemoveSelmelixDeviceNotificationMessage values out of JsonElement data: from the element
 * itself, from a named property, or from arrays. The first overload calls the internal JSON
 * constructor, and every other overload passes it to a generic helper as the per-item reader, so
 * all paths share one parsing route.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Provides methods to serialize and deserialize <see cref="RemoveSelmelixDeviceNotificationMessage"/> objects.
/// </summary>
public static class RemoveSelmelixDeviceNotificationMessageJsonSerializer
{
    /// <summary>
    /// This is the only method here that constructs the record, and through it code outside the
    /// assembly can reach the internal JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceNotificationMessage GetRemoveSelmelixDeviceNotificationMessage(this JsonElement element) => new(element);

    /// <summary>
    /// Looks up propertyName and parses its value with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceNotificationMessage GetRemoveSelmelixDeviceNotificationMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetRemoveSelmelixDeviceNotificationMessage);

    /// <summary>
    /// The nullable result lets a caller treat an absent property as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceNotificationMessage? TryGetRemoveSelmelixDeviceNotificationMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetRemoveSelmelixDeviceNotificationMessage);

    /// <summary>
    /// Used when the element is itself an array; each item is parsed with the single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceNotificationMessage> GetRemoveSelmelixDeviceNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetRemoveSelmelixDeviceNotificationMessage);

    /// <summary>
    /// Same as above, for an array that sits under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceNotificationMessage> GetRemoveSelmelixDeviceNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetRemoveSelmelixDeviceNotificationMessage);

    /// <summary>
    /// Nullable list form; null and an empty list are separate outcomes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceNotificationMessage>? TryGetRemoveSelmelixDeviceNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetRemoveSelmelixDeviceNotificationMessage);

}
