using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// Represents the configuration for an application.
/// </summary>
public interface IApplicationConfiguration : IConfiguration
{
    /// <summary>
    /// Gets the definition of the application configuration.
    /// </summary>
    IApplicationConfigurationDefinition Definition { get; }

    /// <summary>
    /// Gets the dependencies required by this application configuration.
    /// </summary>
    IReadOnlyList<Guid> Dependencies { get; }
}
