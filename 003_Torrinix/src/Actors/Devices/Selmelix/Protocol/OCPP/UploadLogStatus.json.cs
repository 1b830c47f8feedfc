/*
 * Extension methods on JsonElement read UploadLogStatus values from JSON through the generic
 * string-enum helpers, as a single value, a named property, an optional property or an array, with
 * no constructor involved as there is for the record types.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class UploadLogStatusJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UploadLogStatus GetUploadLogStatus(this JsonElement element) =>
        element.GetStringEnum<UploadLogStatus>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UploadLogStatus GetUploadLogStatus(this JsonElement element, string propertyName) =>
        element.GetStringEnum<UploadLogStatus>(propertyName);

    /// <summary>
    /// The nullable return lets the Try helper report no value instead of an UploadLogStatus.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UploadLogStatus? TryGetUploadLogStatus(this JsonElement element, string propertyName) =>
        element.TryGetStringEnum<UploadLogStatus>(propertyName);

    /// <summary>
    /// Without a property name, the element itself is read as the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UploadLogStatus> GetUploadLogStatusArray(this JsonElement element) =>
        element.GetStringEnumArray<UploadLogStatus>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UploadLogStatus> GetUploadLogStatusArray(this JsonElement element, string propertyName) =>
        element.GetStringEnumArray<UploadLogStatus>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UploadLogStatus> TryGetUploadLogStatusArray(this JsonElement element, string propertyName) =>
        element.TryGetStringEnumArray<UploadLogStatus>(propertyName);
}
