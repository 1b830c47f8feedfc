using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.Home;

/// <summary>
/// Defines the definition of a home.
/// </summary>
public interface IHomeDefinition : IEdgeDeviceDefinition
{
    /// <summary>
    /// Gets the component configuration.
    /// </summary>
    IComponentConfiguration? Configuration { get; }
}
