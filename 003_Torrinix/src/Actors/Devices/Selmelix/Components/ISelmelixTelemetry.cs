/*
 * Aggregates one device report as read-only lists of active controls, storage, buttons, vehicles,
 * fan groups, PV, temperatures and PUCs, each under a short JSON key.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface ISelmelixTelemetry : IGraphSerializable
{
    [JsonPropertyName("activeControls")]
    IReadOnlyList<IActiveControlTelemetry> ActiveControls { get; }

    /// <summary>
    /// The JSON key ess maps to the Battery property.
    /// </summary>
    [JsonPropertyName("ess")]
    IReadOnlyList<IEnergyStorageSystem> Battery { get; }

    [JsonPropertyName("buttons")]
    IReadOnlyList<IButton> Buttons { get; }

    [JsonPropertyName("ev")]
    IReadOnlyList<IElectricVehicleState> ElectricVehicle { get; }

    [JsonPropertyName("fans")]
    IReadOnlyList<IFanCollection> Fans { get; }

    [JsonPropertyName("pv")]
    IReadOnlyList<IPhotoVoltaic> PhotoVoltaic { get; }

    [JsonPropertyName("temp")]
    IReadOnlyList<ITemperature> Temperature { get; }

    [JsonPropertyName("pucs")]
    IReadOnlyList<IPuc> Pucs { get; }
}
