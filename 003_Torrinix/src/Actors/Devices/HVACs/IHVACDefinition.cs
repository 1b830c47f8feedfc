namespace Torrinix.Actors.Devices.HVACs;

/// <summary>
/// Defines the definition of an HVAC device.
/// </summary>
public interface IHVACDefinition : IEdgeDeviceDefinition
{
}
