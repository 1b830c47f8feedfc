/*
 * Extension methods that turn System.Text.Json JsonElement values into AddHomeNotificationMessage
 * records. The single-argument reader calls the record's JsonElement constructor directly. The
 * other readers pass a static lambda that calls that reader to the shared Torrinix
 * JsonElementExtensions helpers. Those helpers find a named property or walk an array, and the Try
 * variants declare nullable results.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class AddHomeNotificationMessageJsonSerializer
{
  /// <summary>
  /// Every reader in this class ends in this one, because it hands the element straight to the
  /// record's JsonElement constructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage GetAddHomeNotificationMessage(this JsonElement element) => new(element);

  /// <summary>
  /// The helper resolves propertyName on element and converts what it finds through the
  /// one-argument reader. The lambda is static and captures nothing, so no closure is allocated per
  /// call.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage GetAddHomeNotificationMessage(this JsonElement element, string propertyName)
    => global::Torrinix.Text.Json.JsonElementExtensions.GetObject(
         element
         , propertyName
         , static e => e.GetAddHomeNotificationMessage());

  /// <summary>
  /// This is the same lookup done through TryGetObject, whose result is declared nullable, so
  /// callers must check it before use.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage? TryGetAddHomeNotificationMessage(this JsonElement element, string propertyName)
    => global::Torrinix.Text.Json.JsonElementExtensions.TryGetObject(
         element
         , propertyName
         , static e => e.GetAddHomeNotificationMessage());

  /// <summary>
  /// The element itself is treated as the array, and each item is converted with the one-argument
  /// reader.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage> GetAddHomeNotificationMessageArray(this JsonElement element)
    => global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(
         element
         , static e => e.GetAddHomeNotificationMessage());

  /// <summary>
  /// The array is looked up under propertyName first, and each item is then converted with the
  /// one-argument reader.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage> GetAddHomeNotificationMessageArray(this JsonElement element, string propertyName)
    => global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(
         element
         , propertyName
         , static e => e.GetAddHomeNotificationMessage());

  /// <summary>
  /// This is the Try form of the named-array read, and the whole list is declared nullable.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AddHomeNotificationMessage>? TryGetAddHomeNotificationMessageArray(this JsonElement element, string propertyName)
    => global::Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(
         element
         , propertyName
         , static e => e.GetAddHomeNotificationMessage());
}
