namespace Torrinix.Actors.Devices;

/// <summary>
/// Defines an edge device vertex.
/// </summary>
public interface IEdgeDevice : IVirtualActor
{
}
