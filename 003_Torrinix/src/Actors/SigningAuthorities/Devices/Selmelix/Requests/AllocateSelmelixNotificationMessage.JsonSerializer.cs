/*
 * JSON extension readers for AllocateSelmelixNotificationMessage. Every overload ends at the
 * internal JsonElement constructor. The first reader calls it directly, and the others pass that
 * reader as a factory to the Torrinix.Text.Json helpers, which pick a property or walk an array.
 * The constructor adds nothing, so the base notification decides which fields are read and what
 * input fails.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix;
using Torrinix.Messaging;
using Torrinix.Text.Json;



/// <summary>
/// JSON readers for AllocateSelmelixNotificationMessage. All fields are parsed by the
/// NotificationMessage base from the same element.
/// </summary>
public static class AllocateSelmelixNotificationMessageJsonSerializer
{
    /// <summary>
    /// Builds the message from the element itself. This is the factory that every other overload
    /// here reuses.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixNotificationMessage GetAllocateSelmelixNotificationMessage(this JsonElement element) =>
        new AllocateSelmelixNotificationMessage(element);

    /// <summary>
    /// Reads the object stored under propertyName through the parameterless reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixNotificationMessage GetAllocateSelmelixNotificationMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetAllocateSelmelixNotificationMessage);

    /// <summary>
    /// Nullable counterpart of the property reader, so callers must handle a null result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixNotificationMessage? TryGetAllocateSelmelixNotificationMessage(
        this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetAllocateSelmelixNotificationMessage);

    /// <summary>
    /// Treats the element itself as the array and builds one message per item with the reader
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixNotificationMessage> GetAllocateSelmelixNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetAllocateSelmelixNotificationMessage);

    /// <summary>
    /// Reads the array stored under propertyName, building one message per item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixNotificationMessage> GetAllocateSelmelixNotificationMessageArray(this JsonElement element,
        string propertyName) =>
        element.GetObjectArray(propertyName, GetAllocateSelmelixNotificationMessage);

    /// <summary>
    /// Nullable variant of the named array reader, so the caller may receive null instead of a
    /// list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixNotificationMessage>? TryGetAllocateSelmelixNotificationMessageArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetAllocateSelmelixNotificationMessage);
}
