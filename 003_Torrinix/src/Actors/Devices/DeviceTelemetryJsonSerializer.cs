using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices;

/// <summary>
/// Represents a device telemetry JSON serializer.
/// </summary>
public static class DeviceTelemetryJsonSerializer
{
  /// <summary>
  /// Gets the device telemetry.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <returns>The device telemetry.</returns>
  public static DeviceTelemetry GetDeviceTelemetry(this JsonElement element) => element.GetDeviceTelemetryType("t") switch
  {
    DeviceTelemetryType.Complete => element.GetSelmelixDeviceTelemetry(),
    DeviceTelemetryType.InInterval => element.GetSelmelixDeviceIntervalTelemetry(),
    _ => throw new JsonException($"Invalid virtual discriminator: '{element.GetDeviceTelemetryType("t")}'."),
  };

  /// <summary>
  /// Gets the device telemetry.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <returns>The device telemetry.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetry GetDeviceTelemetry(this JsonElement element, string propertyName) => element.GetObject<DeviceTelemetry>(propertyName, GetDeviceTelemetry);

  /// <summary>
  /// Tries to get the device telemetry.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <returns>The device telemetry.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetry? TryGetDeviceTelemetry(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDeviceTelemetry);

  /// <summary>
  /// Gets the device telemetry array.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <returns>The device telemetry array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetry> GetDeviceTelemetryArray(this JsonElement element) => element.GetObjectArray<DeviceTelemetry>(GetDeviceTelemetry);

  /// <summary>
  /// Gets the device telemetry array.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <returns>The device telemetry array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetry> GetDeviceTelemetryArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetDeviceTelemetry);

  /// <summary>
  /// Tries to get the device telemetry array.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <returns>The device telemetry array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetry>? TryGetDeviceTelemetryArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDeviceTelemetry);
}
