using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Graph;
using Text.Json;

#region JsonSerializer

/// <summary>
/// JsonSerializer for <see cref="UpdateFirmwareResponseMessage"/>.
/// </summary>
public static class UpdateFirmwareResponseMessageJsonSerializer
{
    /// <summary>
    /// Parses <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponseMessage GetUpdateFirmwareResponseMessage(this JsonElement element) => new UpdateFirmwareResponseMessage(element);

    /// <summary>
    /// Parses <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponseMessage GetUpdateFirmwareResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetUpdateFirmwareResponseMessage);

    /// <summary>
    /// Tries to a <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponseMessage? TryGetUpdateFirmwareResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUpdateFirmwareResponseMessage);

    /// <summary>
    /// Parses <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponseMessage> GetUpdateFirmwareResponseMessageArray(this JsonElement element) => element.GetObjectArray(GetUpdateFirmwareResponseMessage);

    /// <summary>
    /// Parses <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponseMessage> GetUpdateFirmwareResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUpdateFirmwareResponseMessage);
    /// <summary>
    /// Tries to a <see cref="UpdateFirmwareResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponseMessage>? TryGetUpdateFirmwareResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUpdateFirmwareResponseMessage);
}
#endregion
