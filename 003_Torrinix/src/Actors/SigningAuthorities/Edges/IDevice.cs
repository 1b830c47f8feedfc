using Torrinix.Graph.Edges;

namespace Torrinix.Actors.SigningAuthorities.Edges;

/// <summary>
/// An edge from a signing authority to a device.
/// </summary>
[AddTypeDiscriminator]
public interface IDevice : IEdgeOut
{
}
