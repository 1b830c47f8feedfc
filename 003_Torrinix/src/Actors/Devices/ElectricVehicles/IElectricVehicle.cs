namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Defines an electric vehicle edge device.
/// </summary>
public interface IElectricVehicle : IEdgeDevice
{
}
