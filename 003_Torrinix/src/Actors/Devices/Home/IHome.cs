namespace Torrinix.Actors.Devices.Home;

/// <summary>
/// Defines a home edge device.
/// </summary>
[AddTypeDiscriminator]
public interface IHome : IEdgeDevice
{
}
