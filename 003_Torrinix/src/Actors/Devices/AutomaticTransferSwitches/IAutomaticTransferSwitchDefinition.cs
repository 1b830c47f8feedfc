using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

/// <summary>
/// Defines the definition of an automatic transfer switch.
/// </summary>
public interface IAutomaticTransferSwitchDefinition : IEdgeDeviceDefinition
{
    /// <summary>
    /// Gets the component configuration.
    /// </summary>
    IComponentConfiguration? Configuration { get; }
}
