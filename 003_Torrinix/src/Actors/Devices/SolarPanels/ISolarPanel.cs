namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// Defines a solar panel edge device.
/// </summary>
public interface ISolarPanel : IEdgeDevice
{
}
