namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// Defines a solar panel edge device.
/// </summary>
[AddTypeDiscriminator]
public interface ISolarPanel : IEdgeDevice
{
}
