using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Defines the strongly typed configuration for an EV-Availability-Forecast application within an HES installation.
/// This class corresponds to the JSON schema named app-config__hes_ev-availability-forecast_v0.x.
/// </summary>
[ConfigurableApplicationType(HesApplicationType.EvAvailabilityForecast)]
public interface IEvAvailabilityForecastAppConfigurationDefinition : IApplicationConfigurationDefinition
{
    /// <summary>
    /// Serialized under the JSON name "test"; this is the only member in the configuration.
    /// </summary>
    [JsonPropertyName("test")]
    public string TestProp { get; }
}
