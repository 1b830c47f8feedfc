using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Defines the strongly typed configuration for a DER-Flexibility application within an HES installation.
/// This class corresponds to the JSON schema named app-config__hes_der-flexibility_v0.x.
/// </summary>
[ConfigurableApplicationType(HesApplicationType.DerFlexibility)]
public interface IDerFlexibilityAppConfigurationDefinition : IApplicationConfigurationDefinition
{
    /// <summary>
    /// Gets the current enrollment state of the application.
    /// </summary>
    [JsonPropertyName("state")]
    EnrollmentState? EnrollmentState { get; }

    /// <summary>
    /// Gets the date and time when the enrollment was last updated.
    /// </summary>
    [JsonPropertyName("enrollmentLastUpdate")]
    DateTimeOffset? EnrollmentStateLastUpdatedDate { get; }

    /// <summary>
    /// Gets the current access state of the OCPP server.
    /// </summary>
    [JsonPropertyName("hesState")]
    HesAccessStates? HesAccessState { get; }

    /// <summary>
    /// Gets the date and time when the HES access was updated.
    /// </summary>
    [JsonPropertyName("hesAccessLastUpdate")]
    DateTimeOffset? HesAccessStateLastUpdatedDate { get; }
}
