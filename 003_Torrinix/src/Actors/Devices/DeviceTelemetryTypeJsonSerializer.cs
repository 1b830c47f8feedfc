using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices;

/// <summary>
/// https://docs.microsoft.com/en-us/dotnet/standard/serialization/system-text-json/converters-how-to?pivots=dotnet-5-0#enum-as-a-json-string
/// </summary>
public static class DeviceTelemetryTypeJsonSerializer
{
  /// <summary>
  /// Gets the enum.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <returns>The enum.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryType GetDeviceTelemetryType(this JsonElement element) => element.GetEnum<DeviceTelemetryType>();

  /// <summary>
  /// Gets the enum.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <returns>The enum.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryType GetDeviceTelemetryType(this JsonElement element, string propertyName) => element.GetEnum<DeviceTelemetryType>(propertyName);

  /// <summary>
  /// Tries to get the enum.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <returns>The enum.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static DeviceTelemetryType? TryGetDeviceTelemetryType(this JsonElement element, string propertyName) => element.TryGetEnum<DeviceTelemetryType>(propertyName);

  /// <summary>
  /// Gets the enum array.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <returns>The enum array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryType> GetDeviceTelemetryTypeArray(this JsonElement element) => element.GetEnumArray<DeviceTelemetryType>();

  /// <summary>
  /// Gets the enum array.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <returns>The enum array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryType> GetDeviceTelemetryTypeArray(this JsonElement element, string propertyName) => element.GetEnumArray<DeviceTelemetryType>(propertyName);

  /// <summary>
  /// Tries to get the enum array.
  /// </summary>
  /// <param name="element">The JSON element.</param>
  /// <param name="propertyName">The property name.</param>
  /// <returns>The enum array.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<DeviceTelemetryType> TryGetDeviceTelemetryTypeArray(this JsonElement element, string propertyName) => element.TryGetEnumArray<DeviceTelemetryType>(propertyName);
}
