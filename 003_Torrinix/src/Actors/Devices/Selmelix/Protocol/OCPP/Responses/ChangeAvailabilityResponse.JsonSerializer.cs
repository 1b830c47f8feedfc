using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Graph;
using Text.Json;

#region JsonSerializer

/// <summary>
/// JsonSerializer for <see cref="ChangeAvailabilityResponseMessage"/>.
/// </summary>
public static class ChangeAvailabilityResponseMessageJsonSerializer
{
    /// <summary>
    /// Parses <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponseMessage GetChangeAvailabilityResponseMessage(this JsonElement element) => new ChangeAvailabilityResponseMessage(element);

    /// <summary>
    /// Parses <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponseMessage GetChangeAvailabilityResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetChangeAvailabilityResponseMessage);

    /// <summary>
    /// Tries to a <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponseMessage? TryGetChangeAvailabilityResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetChangeAvailabilityResponseMessage);

    /// <summary>
    /// Parses <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponseMessage> GetChangeAvailabilityResponseMessageArray(this JsonElement element) => element.GetObjectArray(GetChangeAvailabilityResponseMessage);

    /// <summary>
    /// Parses <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponseMessage> GetChangeAvailabilityResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetChangeAvailabilityResponseMessage);
    /// <summary>
    /// Tries to a <see cref="ChangeAvailabilityResponseMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponseMessage>? TryGetChangeAvailabilityResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetChangeAvailabilityResponseMessage);
}
#endregion
