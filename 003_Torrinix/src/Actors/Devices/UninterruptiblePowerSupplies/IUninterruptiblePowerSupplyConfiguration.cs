/*
 * Configuration contract for an uninterruptible power supply component, giving brand, model and
 * UPS type under explicit JSON keys. UpsType is a free string, not an enum.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

[ConfigurableComponentType(type: ConfigurableComponentType.UPS)]
public partial interface IUninterruptiblePowerSupplyConfiguration : IComponentConfiguration
{
    [JsonPropertyName("brand")]
    string Brand { get; }

    [JsonPropertyName("model")]
    string Model { get; }

    [JsonPropertyName("ups_type")]
    string UpsType { get; }
}
