/*
 * Reads LogType values from JSON by forwarding every call to the generic string-enum helpers in
 * Torrinix.Text.Json, with LogType as the type argument. Overloads without a property name read
 * the element itself, those with one read the named property, and the Try variants return nullable
 * results.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>Contains extension methods for converting <see cref="JsonElement"/> to a <see cref="LogType"/>.</summary>
public static class LogTypeJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LogType GetLogType(this JsonElement element) => element.GetStringEnum<LogType>();

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LogType GetLogType(this JsonElement element, string propertyName) => element.GetStringEnum<LogType>(propertyName);

  /// <summary>
  /// Unlike GetLogType with a name, the result is nullable, so callers must handle null instead of
  /// assuming a value.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LogType? TryGetLogType(this JsonElement element, string propertyName) => element.TryGetStringEnum<LogType>(propertyName);

  /// <summary>
  /// Reads this element directly as an array, with no property lookup.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LogType> GetLogTypeArray(this JsonElement element) => element.GetStringEnumArray<LogType>();

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LogType> GetLogTypeArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<LogType>(propertyName);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LogType>? TryGetLogTypeArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<LogType>(propertyName);
}
