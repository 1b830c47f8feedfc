namespace Torrinix.Actors.Devices.HVACs.ElectricHeater;

/// <summary>
/// Defines the definition of an electric heater.
/// </summary>
public interface IElectricHeaterDefinition : IHVACDefinition
{
}
