namespace Torrinix.Actors.Devices.HVACs.ElectricHeater;

/// <summary>
/// Defines an electric heater edge device.
/// </summary>
[AddTypeDiscriminator]
public interface IElectricHeater : IHVAC
{
}
