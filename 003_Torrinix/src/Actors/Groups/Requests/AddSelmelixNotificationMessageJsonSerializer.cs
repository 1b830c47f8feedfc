/*
 * Turns JSON into AddSelmelixNotificationMessage instances through extension methods on
 * JsonElement. The parameterless Get overload is the reader for a single element. Every other
 * overload passes it as a method group to a shared helper in Torrinix.Text.Json, which finds the
 * named property or walks the array and calls the reader for each object.
 */
namespace Torrinix.Actors.Groups.Requests;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

/// <summary>
/// Reads AddSelmelixNotificationMessage values from JSON; every overload ends in the internal JSON
/// constructor, so parsing rules live there.
/// </summary>
public static class AddSelmelixNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixNotificationMessage GetAddSelmelixNotificationMessage(this JsonElement element) =>
        new AddSelmelixNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixNotificationMessage GetAddSelmelixNotificationMessage(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetAddSelmelixNotificationMessage);

    /// <summary>
    /// Has the same shape as the Get overload above but goes through TryGetObject, so an absent or
    /// unusable property is handled however that helper decides.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixNotificationMessage TryGetAddSelmelixNotificationMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetAddSelmelixNotificationMessage);

    /// <summary>
    /// Reads the element itself as the array, while the overloads below first select a named
    /// property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixNotificationMessage> GetAddSelmelixNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetAddSelmelixNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixNotificationMessage> GetAddSelmelixNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetAddSelmelixNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixNotificationMessage> TryGetAddSelmelixNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetAddSelmelixNotificationMessage);
}
