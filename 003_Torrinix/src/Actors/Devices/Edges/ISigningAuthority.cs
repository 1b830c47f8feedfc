using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a signing authority to a device.
/// </summary>
[AddTypeDiscriminator]
public interface ISigningAuthority : IEdgeIn
{
}
