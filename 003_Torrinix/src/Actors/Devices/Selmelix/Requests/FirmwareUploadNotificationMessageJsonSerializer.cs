using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;
using Env = System.Environment;

namespace Torrinix.Actors.Devices.Selmelix.Requests;
/// <summary>
/// Reads <see cref="FirmwareUploadNotificationMessage"/> instances from JSON.
/// </summary>
public static class FirmwareUploadNotificationMessageJsonSerializer
{
  /// <summary>
  /// Reads a message from JSON.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadNotificationMessage GetFirmwareUploadNotificationMessage(this JsonElement element) => new(element);
  /// <summary>
  /// Reads a message from a JSON property.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadNotificationMessage GetFirmwareUploadNotificationMessage(this JsonElement element, string propertyName) =>
      element.GetObject<FirmwareUploadNotificationMessage>(propertyName, GetFirmwareUploadNotificationMessage);
  /// <summary>
  /// Reads a message from a JSON property, if present.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadNotificationMessage? TryGetFirmwareUploadNotificationMessage(this JsonElement element, string propertyName) =>
      element.TryGetObject(propertyName, GetFirmwareUploadNotificationMessage);
  /// <summary>
  /// Reads a message array from JSON.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadNotificationMessage> GetFirmwareUploadNotificationMessageArray(this JsonElement element) =>
      element.GetObjectArray(GetFirmwareUploadNotificationMessage);
  /// <summary>
  /// Reads a message array from a JSON property.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadNotificationMessage> GetFirmwareUploadNotificationMessageArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray(propertyName, GetFirmwareUploadNotificationMessage);
  /// <summary>
  /// Reads a message array from a JSON property, if present.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadNotificationMessage>? TryGetFirmwareUploadNotificationMessageArray(this JsonElement element, string propertyName) =>
      element.TryGetObjectArray(propertyName, GetFirmwareUploadNotificationMessage);
}
