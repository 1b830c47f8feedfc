/*
 * Configuration contract for a home component, covering household voltage, main and sub-panel
 * breaker and busbar ratings in amps, and a load profile name.
 */
namespace Torrinix.Actors.Devices.Home;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

[ConfigurableComponentType(type: ConfigurableComponentType.Home)]
public partial interface IHomeConfiguration : IComponentConfiguration
{
    /// <summary>
    /// Each property gives the same key to JsonPropertyName and ConfigurableProperty, so a rename
    /// must change both together. The keys mix camelCase and snake_case. HouseholdVoltage and
    /// MainBreakerAmps are uint and cannot be negative, unlike the int panel ratings.
    /// </summary>
    [JsonPropertyName("householdVoltage")]
    [ConfigurableProperty("householdVoltage")]
    uint HouseholdVoltage { get; }

    [JsonPropertyName("mainBreakerAmps")]
    [ConfigurableProperty("mainBreakerAmps")]
    uint MainBreakerAmps { get; }

    [JsonPropertyName("main_panel_busbar_rating_amps")]
    [ConfigurableProperty("main_panel_busbar_rating_amps")]
    int MainPanelBusbarRatingAmps { get; }

    [JsonPropertyName("profile")]
    [ConfigurableProperty("profile")]
    string SimulatedLoadProfile { get; }

    [JsonPropertyName("sub_panel_busbar_rating_amps")]
    [ConfigurableProperty("sub_panel_busbar_rating_amps")]
    int SubPanelBusbarRatingAmps { get; }

    [JsonPropertyName("sub_panel_main_breaker_rating_amps")]
    [ConfigurableProperty("sub_panel_main_breaker_rating_amps")]
    int SubPanelMainBreakerRatingAmps { get; }
}
