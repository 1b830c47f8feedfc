namespace Torrinix.Actors.Devices.Home;

/// <summary>
/// Defines a home edge device.
/// </summary>
public interface IHome : IEdgeDevice
{
}
