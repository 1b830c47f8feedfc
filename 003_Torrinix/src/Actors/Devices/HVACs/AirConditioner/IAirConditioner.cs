namespace Torrinix.Actors.Devices.HVACs.AirConditioner;

/// <summary>
/// Defines an air conditioner edge device.
/// </summary>
[AddTypeDiscriminator]
public interface IAirConditioner : IHVAC
{
}
