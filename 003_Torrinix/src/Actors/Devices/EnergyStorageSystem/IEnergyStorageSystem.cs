namespace Torrinix.Actors.Devices.EnergyStorageSystem;

/// <summary>
/// Defines an energy storage system edge device.
/// </summary>
public interface IEnergyStorageSystem : IEdgeDevice
{
}
