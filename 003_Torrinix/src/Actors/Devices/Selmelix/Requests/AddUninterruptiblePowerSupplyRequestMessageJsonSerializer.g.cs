using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class AddUninterruptiblePowerSupplyRequestMessageJsonSerializer
{

    /// <summary>
    /// Deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyRequestMessage GetAddUninterruptiblePowerSupplyRequestMessage(this JsonElement element)
        => new AddUninterruptiblePowerSupplyRequestMessage(element);

    /// <summary>
    /// Deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyRequestMessage GetAddUninterruptiblePowerSupplyRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject<AddUninterruptiblePowerSupplyRequestMessage>(propertyName, GetAddUninterruptiblePowerSupplyRequestMessage);

    /// <summary>
    /// Try to deserializes an instance of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUninterruptiblePowerSupplyRequestMessage? TryGetAddUninterruptiblePowerSupplyRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject<AddUninterruptiblePowerSupplyRequestMessage>(propertyName, GetAddUninterruptiblePowerSupplyRequestMessage);

    /// <summary>
    /// Deserializes an array of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyRequestMessage> GetAddUninterruptiblePowerSupplyRequestMessageArray(this JsonElement element)
        => element.GetObjectArray<AddUninterruptiblePowerSupplyRequestMessage>(GetAddUninterruptiblePowerSupplyRequestMessage);

    /// <summary>
    /// Deserializes an array of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyRequestMessage> GetAddUninterruptiblePowerSupplyRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<AddUninterruptiblePowerSupplyRequestMessage>(propertyName, GetAddUninterruptiblePowerSupplyRequestMessage);

    /// <summary>
    /// Try to deserializes an array of type <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUninterruptiblePowerSupplyRequestMessage>? TryGetAddUninterruptiblePowerSupplyRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<AddUninterruptiblePowerSupplyRequestMessage>(propertyName, GetAddUninterruptiblePowerSupplyRequestMessage);

}
