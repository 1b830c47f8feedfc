using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class AddUninterruptiblePowerSupplyNotificationMessageJsonSerializer
{

    /// <summary>
    /// Deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyNotificationMessage GetAddUninterruptiblePowerSupplyNotificationMessage(this JsonElement element)
        => new AddUninterruptiblePowerSupplyNotificationMessage(element);

    /// <summary>
    /// Deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyNotificationMessage GetAddUninterruptiblePowerSupplyNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject<AddUninterruptiblePowerSupplyNotificationMessage>(propertyName, GetAddUninterruptiblePowerSupplyNotificationMessage);

    /// <summary>
    /// Try to deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyNotificationMessage? TryGetAddUninterruptiblePowerSupplyNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject<AddUninterruptiblePowerSupplyNotificationMessage>(propertyName, GetAddUninterruptiblePowerSupplyNotificationMessage);

    /// <summary>
    /// Deserializes an array of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyNotificationMessage> GetAddUninterruptiblePowerSupplyNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray<AddUninterruptiblePowerSupplyNotificationMessage>(GetAddUninterruptiblePowerSupplyNotificationMessage);

    /// <summary>
    /// Deserializes an array of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyNotificationMessage> GetAddUninterruptiblePowerSupplyNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<AddUninterruptiblePowerSupplyNotificationMessage>(propertyName, GetAddUninterruptiblePowerSupplyNotificationMessage);

    /// <summary>
    /// Try to deserializes an array of type <see cref="AddUninterruptiblePowerSupplyNotificationMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyNotificationMessage>? TryGetAddUninterruptiblePowerSupplyNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<AddUninterruptiblePowerSupplyNotificationMessage>(propertyName, GetAddUninterruptiblePowerSupplyNotificationMessage);

}
