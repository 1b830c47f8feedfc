using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a Selmelix group to a device.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGroup : IEdgeIn
{
}
