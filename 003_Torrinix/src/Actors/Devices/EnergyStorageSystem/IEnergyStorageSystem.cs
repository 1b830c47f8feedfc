namespace Torrinix.Actors.Devices.EnergyStorageSystem;

/// <summary>
/// Defines an energy storage system edge device.
/// </summary>
[AddTypeDiscriminator]
public interface IEnergyStorageSystem : IEdgeDevice
{
}
