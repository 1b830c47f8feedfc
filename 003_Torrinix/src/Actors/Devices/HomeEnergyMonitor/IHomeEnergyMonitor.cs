namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

/// <summary>
/// Defines a home energy monitor edge device.
/// </summary>
public interface IHomeEnergyMonitor : IEdgeDevice
{
}
