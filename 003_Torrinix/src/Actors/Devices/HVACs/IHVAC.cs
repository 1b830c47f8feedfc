namespace Torrinix.Actors.Devices.HVACs;

/// <summary>
/// Defines an HVAC device edge device.
/// </summary>
public interface IHVAC : IEdgeDevice
{
}
