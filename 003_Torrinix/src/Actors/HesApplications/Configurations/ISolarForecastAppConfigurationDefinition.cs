using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Configurations;


/// <summary>
/// Defines the strongly typed configuration for a Solar-Forecast application within an HES installation.
/// This class correponds to the JSON schema named app-config__hes_solar-forecast_v0.x.
/// </summary>
[ConfigurableApplicationType(HesApplicationType.SolarForecast)]
public interface ISolarForecastAppConfigurationDefinition : IApplicationConfigurationDefinition
{
    /// <summary>
    /// Serialized as "test" and is the sole member in the configuration.
    /// </summary>
    [JsonPropertyName("test")] public string TestProp { get; }
}
