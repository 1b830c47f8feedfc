/*
 * Reads MessagePriority values from JSON through the generic string-enum helpers, mirroring the
 * LogType readers with MessagePriority as the type argument. Calls without a property name read
 * the element itself, calls with one read the named property, and Try variants return nullable
 * results.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>Contains extension methods for converting <see cref="JsonElement"/> to a <see cref="MessagePriority"/>.</summary>
public static class MessagePriorityJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessagePriority GetMessagePriority(this JsonElement element) => element.GetStringEnum<MessagePriority>();

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessagePriority GetMessagePriority(this JsonElement element, string propertyName) => element.GetStringEnum<MessagePriority>(propertyName);

  /// <summary>
  /// The nullable return is the only difference from GetMessagePriority with a name, so the caller
  /// must handle null.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessagePriority? TryGetMessagePriority(this JsonElement element, string propertyName) => element.TryGetStringEnum<MessagePriority>(propertyName);

  /// <summary>
  /// Reads this element directly as an array of string-encoded values.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessagePriority> GetMessagePriorityArray(this JsonElement element) => element.GetStringEnumArray<MessagePriority>();

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessagePriority> GetMessagePriorityArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<MessagePriority>(propertyName);

  /// <summary>
  /// Returns a nullable list, unlike the named GetMessagePriorityArray, so callers must check for
  /// null.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessagePriority>? TryGetMessagePriorityArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<MessagePriority>(propertyName);
}
