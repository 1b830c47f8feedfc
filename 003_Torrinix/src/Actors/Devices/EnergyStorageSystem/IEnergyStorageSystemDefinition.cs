using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.EnergyStorageSystem;

/// <summary>
/// Defines the definition of an energy storage system.
/// </summary>
public interface IEnergyStorageSystemDefinition : IEdgeDeviceDefinition
{
    /// <summary>
    /// Gets the component configuration.
    /// </summary>
    IComponentConfiguration? Configuration { get; }
}
