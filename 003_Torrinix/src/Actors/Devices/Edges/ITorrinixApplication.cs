using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a Torrinix application to a device.
/// </summary>
[AddTypeDiscriminator]
public interface ITorrinixApplication : IEdgeIn
{
}
