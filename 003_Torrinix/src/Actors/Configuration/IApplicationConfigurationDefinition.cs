using System;
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// Represents the definition of an application configuration.
/// </summary>
[GenerateClass(IsAbstract = true, DiscriminatorField = nameof(Type), DiscriminatorAttribute = typeof(ConfigurableApplicationTypeAttribute))]
public interface IApplicationConfigurationDefinition : IGraphSerializable
{
    /// <summary>
    /// Gets the trial end date for the application configuration.
    /// </summary>
    [JsonPropertyName("trial_e")]
    DateTimeOffset? TrialEndDate { get; }

    /// <summary>
    /// Gets the trial start date for the application configuration.
    /// </summary>
    [JsonPropertyName("trial_s")]
    DateTimeOffset? TrialStartDate { get; }

    /// <summary>
    /// Gets the type of the application configuration.
    /// </summary>
    HesApplicationType Type { get; }
}
