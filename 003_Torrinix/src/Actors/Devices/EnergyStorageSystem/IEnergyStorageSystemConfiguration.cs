/*
 * Configuration contract for an energy storage system component, giving brand, model, serial
 * number, rated capacity and a reserve state of charge.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.EnergyStorageSystem;

[ConfigurableComponentType(type: ConfigurableComponentType.ESS)]
public partial interface IEnergyStorageSystemConfiguration : IComponentConfiguration
{
    [JsonPropertyName("brand")]
    string Brand { get; }

    [JsonPropertyName("model")]
    string Model { get; }

    /// <summary>
    /// The JSON key is "reserve" while the property is PowerReserveSoC, so renaming the property
    /// leaves the key unchanged.
    /// </summary>
    [JsonPropertyName("reserve")]
    decimal? PowerReserveSoC { get; }

    [JsonPropertyName("rated_kwh")]
    decimal? RatedKwh { get; }

    [JsonPropertyName("serial_number")]
    string SerialNumber{ get; }
}
