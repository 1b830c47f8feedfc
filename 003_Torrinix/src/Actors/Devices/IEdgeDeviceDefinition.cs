namespace Torrinix.Actors.Devices;

/// <summary>
/// Defines the definition of an edge device.
/// </summary>
public interface IEdgeDeviceDefinition : IVirtualActorDefinition
{
}
