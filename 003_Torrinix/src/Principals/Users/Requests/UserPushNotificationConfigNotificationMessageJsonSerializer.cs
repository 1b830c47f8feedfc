/*
 * Turns JSON elements into UserPushNotificationConfigNotificationMessage values through extension
 * methods on JsonElement. The single-element overload calls the type's JSON constructor. Every
 * other overload hands that overload as the converter to a generic helper, which either picks a
 * named property or walks an array.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;

using Torrinix;
using Torrinix.Text.Json;
using Torrinix.Principals;
using Torrinix.Principals.Users.Requests;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Overloads come in pairs. The Get form declares a non-null result and the TryGet form a nullable
/// one, so callers choose by whether the value may be absent.
/// </summary>
public static class UserPushNotificationConfigNotificationMessageJsonSerializer
{
    /// <summary>
    /// Converts the element itself rather than a child, so the caller must already hold the message
    /// object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigNotificationMessage GetUserPushNotificationConfigNotificationMessage(this JsonElement element) =>
        new UserPushNotificationConfigNotificationMessage(element);

    /// <summary>
    /// Looks up propertyName through GetObject and converts the value found with the overload
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigNotificationMessage GetUserPushNotificationConfigNotificationMessage(this JsonElement element, string? propertyName) =>
        element.GetObject(propertyName, GetUserPushNotificationConfigNotificationMessage);

    /// <summary>
    /// Uses the same lookup through TryGetObject; the nullable return type lets an absent value
    /// come back as null instead of a message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationConfigNotificationMessage? TryGetUserPushNotificationConfigNotificationMessage(this JsonElement element, string? propertyName) =>
        element.TryGetObject(propertyName, GetUserPushNotificationConfigNotificationMessage);

    /// <summary>
    /// Treats the element itself as the array and converts each item with the single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationConfigNotificationMessage>? GetUserPushNotificationConfigNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetUserPushNotificationConfigNotificationMessage);

    /// <summary>
    /// Reads the array from the property named propertyName, converting items as above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationConfigNotificationMessage>? GetUserPushNotificationConfigNotificationMessageArray(this JsonElement element, string? propertyName) =>
        element.GetObjectArray(propertyName, GetUserPushNotificationConfigNotificationMessage);

    /// <summary>
    /// Try variant of the named-array lookup; its nullable result can stand for a missing array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationConfigNotificationMessage>? TryGetUserPushNotificationConfigNotificationMessageArray(this JsonElement element, string? propertyName) =>
        element.TryGetObjectArray(propertyName, GetUserPushNotificationConfigNotificationMessage);
}
