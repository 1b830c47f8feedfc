using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// Interface for a configurable application.
/// </summary>
public interface IConfigurableApplication : IGraphSerializable
{
    /// <summary>
    /// Gets the application configuration.
    /// </summary>
    IApplicationConfiguration Configuration { get; }
}
