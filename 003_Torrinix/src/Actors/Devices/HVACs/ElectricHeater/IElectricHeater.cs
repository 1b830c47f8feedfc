namespace Torrinix.Actors.Devices.HVACs.ElectricHeater;

/// <summary>
/// Defines an electric heater edge device.
/// </summary>
public interface IElectricHeater : IHVAC
{
}
