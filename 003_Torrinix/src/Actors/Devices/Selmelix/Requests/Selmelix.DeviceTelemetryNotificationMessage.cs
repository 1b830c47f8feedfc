using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Serialize / deserialize extension methods for
/// <seealso cref="DeviceTelemetryNotificationMessage"/>.
/// </summary>
public static class DeviceTelemetryNotificationMessageJsonSerializer
{
  /// <summary>
  /// Holds one delegate per message type so the helpers below pass the same Func on every call
  /// instead of building a fresh one from the method group each time.
  /// </summary>
  private static class Cache
  {
    /// <summary>
    /// Filled lazily with ??= on first use and never cleared; a race between threads only assigns
    /// an equivalent delegate twice, so no lock is needed.
    /// </summary>
    public static Func<JsonElement, DeviceTelemetryNotificationMessage>? Function { get; set; }
  }

  /// <summary>
  /// Create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/> from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryNotificationMessage GetDeviceTelemetryNotificationMessage(this JsonElement element)
    => new(element);

  /// <summary>
  /// Create and return an instance of nullable <seealso cref="DeviceTelemetryNotificationMessage"/> from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryNotificationMessage GetDeviceTelemetryNotificationMessage(this JsonElement element, string propertyName)
    => element.GetObject(propertyName, Cache.Function ??= GetDeviceTelemetryNotificationMessage);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/>
  /// from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryNotificationMessage? TryGetDeviceTelemetryNotificationMessage(this JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, Cache.Function ??= GetDeviceTelemetryNotificationMessage);

  /// <summary>
  /// Create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/> collection
  /// from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryNotificationMessage?>? GetDeviceTelemetryNotificationMessageArray(this JsonElement element)
    => element.GetObjectArray(Cache.Function ??= GetDeviceTelemetryNotificationMessage);

  /// <summary>
  /// Create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/> collection from
  /// the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryNotificationMessage?>? GetDeviceTelemetryNotificationMessageArray(this JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, Cache.Function ??= GetDeviceTelemetryNotificationMessage);

  /// <summary>
  /// Try to create and return an instance of <seealso cref="DeviceTelemetryNotificationMessage"/>
  /// collection from the specified <paramref name="element">JSON element</paramref>.
  /// </summary>
  /// <param name="element">JSON element to copy.</param>
  /// <param name="propertyName">Owner.</param>
  /// <returns><see cref="DeviceTelemetryNotificationMessage"/> collection.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryNotificationMessage?>? TryGetDeviceTelemetryNotificationMessageArray(this JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, Cache.Function ??= GetDeviceTelemetryNotificationMessage);
}
