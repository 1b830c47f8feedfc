using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a service principal to a device.
/// </summary>
[AddTypeDiscriminator]
public interface IServicePrincipal : IEdgeIn
{
}
