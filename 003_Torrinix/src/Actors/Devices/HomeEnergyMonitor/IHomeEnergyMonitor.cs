namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

/// <summary>
/// Defines a home energy monitor edge device.
/// </summary>
[AddTypeDiscriminator]
public interface IHomeEnergyMonitor : IEdgeDevice
{
}
