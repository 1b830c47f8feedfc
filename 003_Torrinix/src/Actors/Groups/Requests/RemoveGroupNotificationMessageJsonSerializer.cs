/*
 * Turns JSON into RemoveGroupNotificationMessage instances through extension methods on
 * JsonElement. The parameterless Get overload calls the internal JSON constructor and acts as the
 * reader for one element. Each other overload passes that reader to a Torrinix.Text.Json helper,
 * which applies it to a named property or to every item of an array.
 */
namespace Torrinix.Actors.Groups.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class RemoveGroupNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupNotificationMessage GetRemoveGroupNotificationMessage(this JsonElement element) =>
        new RemoveGroupNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupNotificationMessage GetRemoveGroupNotificationMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetRemoveGroupNotificationMessage);

    /// <summary>
    /// Differs from the Get overload above only in using TryGetObject, which decides how an absent
    /// property is handled.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveGroupNotificationMessage TryGetRemoveGroupNotificationMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetRemoveGroupNotificationMessage);

    /// <summary>
    /// Treats the element itself as the array instead of looking up a property first.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveGroupNotificationMessage> GetRemoveGroupNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetRemoveGroupNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveGroupNotificationMessage> GetRemoveGroupNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetRemoveGroupNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveGroupNotificationMessage> TryGetRemoveGroupNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetRemoveGroupNotificationMessage);
}
