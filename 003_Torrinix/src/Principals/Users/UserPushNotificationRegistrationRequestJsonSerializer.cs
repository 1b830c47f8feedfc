/*
 * Reads UserPushNotificationRegistrationRequest from a JsonElement, one at a time or as a
 * read-only list. Only the first overload builds the object. Every other overload passes it as the
 * converter to the shared JsonElement helpers, which first locate the named property or the array.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users;

public static class UserPushNotificationRegistrationRequestJsonSerializer
{
    /// <summary>
    /// Gives callers outside the type access to the internal JSON constructor, which reads the
    /// installation property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequest GetUserPushNotificationRegistrationRequest(this JsonElement element)
        => new UserPushNotificationRegistrationRequest(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequest GetUserPushNotificationRegistrationRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetUserPushNotificationRegistrationRequest);

    /// <summary>
    /// Differs from the overload above only in calling TryGetObject instead of GetObject, with the
    /// same converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequest TryGetUserPushNotificationRegistrationRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetUserPushNotificationRegistrationRequest);

    /// <summary>
    /// Takes no property name, so the helper works on the element itself rather than on a named
    /// property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequest> GetUserPushNotificationRegistrationRequestArray(this JsonElement element)
        => element.GetObjectArray(GetUserPushNotificationRegistrationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequest> GetUserPushNotificationRegistrationRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetUserPushNotificationRegistrationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequest> TryGetUserPushNotificationRegistrationRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetUserPushNotificationRegistrationRequest);
}
