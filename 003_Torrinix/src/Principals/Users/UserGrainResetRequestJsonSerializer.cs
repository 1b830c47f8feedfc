/*
 * Extension methods that turn JsonElement values into UserGrainResetRequest instances. The
 * single-element overload calls the JSON constructor, and every other overload hands that overload
 * as a method group to a generic helper (GetObject, TryGetObject or their array forms), so the
 * per-object reading is done by that constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users;

public static class UserGrainResetRequestJsonSerializer {

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserGrainResetRequest GetUserGrainResetRequest(this JsonElement element) =>
    new UserGrainResetRequest(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserGrainResetRequest GetUserGrainResetRequest(this JsonElement element, string propertyName) =>
    element
    .GetObject(
      propertyName,
      GetUserGrainResetRequest
    );

  /// <summary>
  /// The nullable return type lets this form yield null where the Get form cannot; how a missing
  /// property is handled is decided inside TryGetObject.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserGrainResetRequest? TryGetUserGrainResetRequest(this JsonElement element, string propertyName) =>
    element
    .TryGetObject(
      propertyName,
      GetUserGrainResetRequest
    );

  /// <summary>
  /// Takes no property name, so the array is read from the element itself.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserGrainResetRequest> GetUserGrainResetRequestArray(this JsonElement element) =>
    element
    .GetObjectArray(GetUserGrainResetRequest);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserGrainResetRequest> GetUserGrainResetRequestArray(this JsonElement element, string propertyName) =>
    element
    .GetObjectArray(
      propertyName,
      GetUserGrainResetRequest
    );

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserGrainResetRequest>? TryGetUserGrainResetRequestArray(this JsonElement element, string propertyName) =>
    element
    .TryGetObjectArray(
      propertyName,
      GetUserGrainResetRequest
    );
}
