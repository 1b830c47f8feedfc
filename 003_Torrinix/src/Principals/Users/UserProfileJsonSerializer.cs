using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users;

/// <summary>
/// JSON extension readers for UserProfile, mirroring the other readers: plain, by
/// property name, nullable Try forms and arrays.
/// </summary>
public static class UserProfileJsonSerializer {

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserProfile GetUserProfile(this JsonElement element) =>
    new UserProfile(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserProfile GetUserProfile(this JsonElement element, string propertyName) =>
    element
    .GetObject(
      propertyName,
      GetUserProfile
    );

  /// <summary>
  /// Returns null rather than a value when the helper finds no object under propertyName.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserProfile? TryGetUserProfile(this JsonElement element, string propertyName) =>
    element
    .TryGetObject(
      propertyName,
      GetUserProfile
    );

  /// <summary>
  /// Element must itself be the array; each item is parsed with the single-object reader.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserProfile> GetUserProfileArray(this JsonElement element) =>
    element
    .GetObjectArray(GetUserProfile);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserProfile> GetUserProfileArray(this JsonElement element, string propertyName) =>
    element
    .GetObjectArray(
      propertyName,
      GetUserProfile
    );

  /// <summary>
  /// Nullable so an absent array can be told apart from an empty one.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserProfile>? TryGetUserProfileArray(this JsonElement element, string propertyName) =>
    element
    .TryGetObjectArray(
      propertyName,
      GetUserProfile
    );
}
