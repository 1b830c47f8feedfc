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
/// Reads <see cref="FirmwareUploadRequestMessage"/> instances from JSON.
/// </summary>
public static class FirmwareUploadRequestMessageJsonSerializer
{
  /// <summary>
  /// Reads a message from JSON.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadRequestMessage GetFirmwareUploadRequestMessage(this JsonElement element) => new(element);
  /// <summary>
  /// Reads a message from a JSON property.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadRequestMessage GetFirmwareUploadRequestMessage(this JsonElement element, string propertyName) =>
      element.GetObject<FirmwareUploadRequestMessage>(propertyName, GetFirmwareUploadRequestMessage);
  /// <summary>
  /// Reads a message from a JSON property, if present.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static FirmwareUploadRequestMessage? TryGetFirmwareUploadRequestMessage(this JsonElement element, string propertyName) =>
      element.TryGetObject(propertyName, GetFirmwareUploadRequestMessage);
  /// <summary>
  /// Reads a message array from JSON.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadRequestMessage> GetFirmwareUploadRequestMessageArray(this JsonElement element) =>
      element.GetObjectArray(GetFirmwareUploadRequestMessage);
  /// <summary>
  /// Reads a message array from a JSON property.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadRequestMessage> GetFirmwareUploadRequestMessageArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray(propertyName, GetFirmwareUploadRequestMessage);
  /// <summary>
  /// Reads a message array from a JSON property, if present.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<FirmwareUploadRequestMessage>? TryGetFirmwareUploadRequestMessageArray(this JsonElement element, string propertyName) =>
      element.TryGetObjectArray(propertyName, GetFirmwareUploadRequestMessage);
}
