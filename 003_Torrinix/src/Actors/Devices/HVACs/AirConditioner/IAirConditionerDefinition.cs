namespace Torrinix.Actors.Devices.HVACs.AirConditioner;

/// <summary>
/// Defines the definition of an air conditioner.
/// </summary>
public interface IAirConditionerDefinition : IHVACDefinition
{
}
