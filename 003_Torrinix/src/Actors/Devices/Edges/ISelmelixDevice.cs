using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a Selmelix device to a device.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixDevice : IEdgeIn
{
}
