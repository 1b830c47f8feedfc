namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

/// <summary>
/// Defines an uninterruptible power supply edge device.
/// </summary>
public interface IUninterruptiblePowerSupply : IEdgeDevice
{
}
