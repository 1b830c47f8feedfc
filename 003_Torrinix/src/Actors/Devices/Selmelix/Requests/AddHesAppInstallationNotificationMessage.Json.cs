using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Serialize / deserialize extension methods for
/// <seealso cref="AddHesAppInstallationNotificationMessage"/>.
/// </summary>
public static class AddHesAppInstallationNotificationMessageJsonSerializer
{
  /// <summary>
  /// Caches the delegate that converts an element into a notification, so the property and array
  /// helpers reuse one instance rather than allocating a new Func on each call.
  /// </summary>
  private static class Cache
  {
    /// <summary>
    /// Assigned lazily on first use; concurrent first calls may each assign it, but every value
    /// points at the same method, so any of them is correct.
    /// </summary>
    public static Func<JsonElement, AddHesAppInstallationNotificationMessage>? Function { get; set; }
  }

  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/> from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationNotificationMessage GetAddHesAppInstallationNotificationMessage(this JsonElement element)
    => new(element);

  /// <summary>
  /// Create and return an instance of nullable <seealso cref="AddHesAppInstallationNotificationMessage"/> from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationNotificationMessage GetAddHesAppInstallationNotificationMessage(this JsonElement element, string propertyName)
    => element.GetObject(propertyName, Cache.Function ??= GetAddHesAppInstallationNotificationMessage);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/> 
  /// from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddHesAppInstallationNotificationMessage? TryGetAddHesAppInstallationNotificationMessage(this JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, Cache.Function ??= GetAddHesAppInstallationNotificationMessage);

  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/> collection 
  /// from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationNotificationMessage?>? GetAddHesAppInstallationNotificationMessageArray(this JsonElement element)
    => element.GetObjectArray(Cache.Function ??= GetAddHesAppInstallationNotificationMessage);

  /// <summary>
  /// Create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/> collection from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationNotificationMessage?>? GetAddHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, Cache.Function ??= GetAddHesAppInstallationNotificationMessage);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="AddHesAppInstallationNotificationMessage"/>
  /// collection from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="AddHesAppInstallationNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddHesAppInstallationNotificationMessage?>? TryGetAddHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, Cache.Function ??= GetAddHesAppInstallationNotificationMessage);
}
