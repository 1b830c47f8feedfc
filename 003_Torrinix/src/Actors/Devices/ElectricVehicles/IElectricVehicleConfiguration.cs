/*
 * Declares the configuration contract for an electric vehicle component, adding battery size,
 * make, model, state-of-charge settings and year to the shared component configuration.
 */
namespace Torrinix.Actors.Devices.ElectricVehicles;

using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;

[ConfigurableComponentType(type: ConfigurableComponentType.EV)]
public partial interface IElectricVehicleConfiguration : IComponentConfiguration
{
    /// <summary>
    /// Only BatteryKwh and EvDcMinSoc name their JSON keys; the other members take the serializer's
    /// default naming.
    /// </summary>
    [JsonPropertyName("batteryKwh")]
    decimal? BatteryKwh { get; }

    string Make { get; }

    string Model { get; }

    [JsonPropertyName("evDcMinSoc")]
    decimal? EvDcMinSoc { get; }
    decimal? UserSoc { get; }

    public string TransactionProfile { get; }

    int? Year { get; }
}
