using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a site to a device.
/// </summary>
[AddTypeDiscriminator]
public interface ISite : IEdgeIn
{
}
