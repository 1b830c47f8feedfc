namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Defines an electric vehicle edge device.
/// </summary>
[AddTypeDiscriminator]
public interface IElectricVehicle : IEdgeDevice
{
}
