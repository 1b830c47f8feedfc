namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

/// <summary>
/// Defines an uninterruptible power supply edge device.
/// </summary>
[AddTypeDiscriminator]
public interface IUninterruptiblePowerSupply : IEdgeDevice
{
}
