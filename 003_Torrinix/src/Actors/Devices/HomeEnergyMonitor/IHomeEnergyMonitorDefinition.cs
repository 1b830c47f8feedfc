using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

/// <summary>
/// Defines the definition of a home energy monitor.
/// </summary>
public interface IHomeEnergyMonitorDefinition : IEdgeDeviceDefinition
{
    /// <summary>
    /// Gets the component configuration.
    /// </summary>
    IComponentConfiguration? Configuration { get; }
}
