using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

/// <summary>
/// Defines the definition of an uninterruptible power supply.
/// </summary>
public interface IUninterruptiblePowerSupplyDefinition : IEdgeDeviceDefinition
{
    /// <summary>
    /// Gets the component configuration.
    /// </summary>
    IComponentConfiguration? Configuration { get; }
}
