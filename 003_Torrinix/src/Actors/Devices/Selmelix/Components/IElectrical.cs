/*
 * IElectrical holds the shared nullable readings; the vehicle and storage interfaces here extend
 * it, each adding a ChargingState under the JSON key state.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface IElectricVehicleState : IElectrical
{
    [JsonPropertyName("currentType")]
    EvType? Type { get; }

    [JsonPropertyName("state")]
    ChargingState? ChargingState { get; }
}

public interface IElectrical : IGraphSerializable
{
    double? Current { get; }

    double? Energy { get; }
    double? EnergyRemaining { get; }
    string Id { get; }

    double? Power { get; }

    double? PowerReserve { get; }

    [JsonPropertyName("soc")]
    double? SOC { get; }

    double? Voltage { get; }
}

public interface IEnergyStorageSystem : IElectrical
{
    /// <summary>
    /// Unlike the vehicle variant, this ChargingState is not nullable, so an unset value reads as
    /// Connected.
    /// </summary>
    [JsonPropertyName("state")]
    ChargingState ChargingState { get; }

    double? Temp { get; }
}
