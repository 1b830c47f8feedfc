using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Defines the strongly typed configuration for a Load-Forecast application within an HES installation.
/// This class corresponds to the JSON schema named app-config__hes_load-forecast_v0.x.
/// </summary>
[ConfigurableApplicationType(HesApplicationType.LoadForecast)]
public interface ILoadForecastAppConfigurationDefinition : IApplicationConfigurationDefinition 
{
    /// <summary>
    /// Serialized as "test" and is the only property in the configuration.
    /// </summary>
    [JsonPropertyName("test")]
    public string TestProp { get; }
}
