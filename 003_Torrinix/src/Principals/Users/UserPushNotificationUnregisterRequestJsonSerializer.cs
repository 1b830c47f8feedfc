/*
 * Extension methods that convert JsonElement values into UserPushNotificationUnregisterRequest
 * instances. The single-element overload calls the type's JsonElement constructor. The property,
 * optional and array overloads each pass that overload as a method group to a generic helper from
 * Torrinix.Text.Json, so the per-object reading is done by that constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users;

public static class UserPushNotificationUnregisterRequestJsonSerializer {

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserPushNotificationUnregisterRequest GetUserPushNotificationUnregisterRequest(this JsonElement element) =>
    new UserPushNotificationUnregisterRequest(element);

  /// <summary>
  /// Non-nullable result; behaviour for a missing property is decided by GetObject.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserPushNotificationUnregisterRequest GetUserPushNotificationUnregisterRequest(this JsonElement element, string propertyName) =>
    element
    .GetObject(
      propertyName,
      GetUserPushNotificationUnregisterRequest
    );

  /// <summary>
  /// Only this form and the Try array form declare a nullable result, which lets them yield null
  /// instead of a value.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserPushNotificationUnregisterRequest? TryGetUserPushNotificationUnregisterRequest(this JsonElement element, string propertyName) =>
    element
    .TryGetObject(
      propertyName,
      GetUserPushNotificationUnregisterRequest
    );

  /// <summary>
  /// Reads the array from the element itself rather than from a named property.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserPushNotificationUnregisterRequest> GetUserPushNotificationUnregisterRequestArray(this JsonElement element) =>
    element
    .GetObjectArray(GetUserPushNotificationUnregisterRequest);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserPushNotificationUnregisterRequest> GetUserPushNotificationUnregisterRequestArray(this JsonElement element, string propertyName) =>
    element
    .GetObjectArray(
      propertyName,
      GetUserPushNotificationUnregisterRequest
    );

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserPushNotificationUnregisterRequest>? TryGetUserPushNotificationUnregisterRequestArray(this JsonElement element, string propertyName) =>
    element
    .TryGetObjectArray(
      propertyName,
      GetUserPushNotificationUnregisterRequest
    );
}
