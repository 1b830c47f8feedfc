using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Defines the definition of an electric vehicle.
/// </summary>
public interface IElectricVehicleDefinition : IConfigurableComponent
{
}
