/*
 * Builds UpdateFirmwareRequest records from JSON. The one-argument GetUpdateFirmwareRequest calls
 * the record's internal JSON constructor, which reads firmware, requestId, retries and
 * retryInterval. Every other overload passes that method as the factory to a generic object or
 * array helper, which finds the property or array items and runs the factory on them.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>Contains extension methods for converting <see cref="JsonElement"/> to an <see cref="UpdateFirmwareRequest"/>.</summary>
public static class UpdateFirmwareRequestJsonSerializer
{
  /// <summary>
  /// Every other method here uses this as its factory, so changes to how a single request is read
  /// belong in the record's JSON constructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UpdateFirmwareRequest GetUpdateFirmwareRequest(this JsonElement element) => new UpdateFirmwareRequest(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UpdateFirmwareRequest GetUpdateFirmwareRequest(this JsonElement element, string propertyName) => element.GetObject<UpdateFirmwareRequest>(propertyName, GetUpdateFirmwareRequest);

  /// <summary>
  /// Can return null where the named GetUpdateFirmwareRequest cannot, so callers must check the
  /// result.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UpdateFirmwareRequest? TryGetUpdateFirmwareRequest(this JsonElement element, string propertyName) => element.TryGetObject<UpdateFirmwareRequest>(propertyName, GetUpdateFirmwareRequest);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UpdateFirmwareRequest> GetUpdateFirmwareRequestArray(this JsonElement element) => element.GetObjectArray<UpdateFirmwareRequest>(GetUpdateFirmwareRequest);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UpdateFirmwareRequest> GetUpdateFirmwareRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray<UpdateFirmwareRequest>(propertyName, GetUpdateFirmwareRequest);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UpdateFirmwareRequest>? TryGetUpdateFirmwareRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<UpdateFirmwareRequest>(propertyName, GetUpdateFirmwareRequest);
}
