/*
 * Extension methods that read SoftDeleteGrainNotificationMessage values from JSON: from the
 * element itself, from a named child property, or as an array, with Try forms that have nullable
 * results. Each variant delegates to the shared GetObject, TryGetObject, GetObjectArray or
 * TryGetObjectArray helper and passes the single-element method as the allocator. Every message is
 * therefore created by the type's JsonElement constructor.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

public static class SoftDeleteGrainNotificationMessageJsonSerializer
{
  /// <summary> Gets a <see cref="SoftDeleteGrainNotificationMessage"/> from the <see cref="JsonElement"/>. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SoftDeleteGrainNotificationMessage GetSoftDeleteGrainNotificationMessage(this JsonElement element)
  {
    // No checks happen here; the whole element goes straight to the constructor.
    return new SoftDeleteGrainNotificationMessage(element);
  }

  /// <summary> Gets a <see cref="SoftDeleteGrainNotificationMessage"/> from the named <see cref="JsonElement"/> child property. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SoftDeleteGrainNotificationMessage GetSoftDeleteGrainNotificationMessage(this JsonElement element, string propertyName)
  {
    return element.GetObject(propertyName: propertyName, allocator: GetSoftDeleteGrainNotificationMessage);
  }

  /// <summary> Gets a <see cref="SoftDeleteGrainNotificationMessage"/> from the named <see cref="JsonElement"/> child property. </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SoftDeleteGrainNotificationMessage? TryGetSoftDeleteGrainNotificationMessage(this JsonElement element, string propertyName)
  {
    // Unlike the Get form, the declared result is nullable, so a null return must be handled.
    return element.TryGetObject(propertyName: propertyName, allocator: GetSoftDeleteGrainNotificationMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SoftDeleteGrainNotificationMessage> GetSoftDeleteGrainNotificationMessageArray(this JsonElement element) =>
      element.GetObjectArray(GetSoftDeleteGrainNotificationMessage);

  /// <summary>
  /// Passes the property name and the allocator to GetObjectArray, which builds the list.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SoftDeleteGrainNotificationMessage> GetSoftDeleteGrainNotificationMessageArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray(propertyName, GetSoftDeleteGrainNotificationMessage);

  /// <summary>
  /// Null-returning counterpart of the named array reader above.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SoftDeleteGrainNotificationMessage>? TryGetSoftDeleteGrainNotificationMessageArray(this JsonElement element, string propertyName) =>
      element.TryGetObjectArray(propertyName, GetSoftDeleteGrainNotificationMessage);
}
