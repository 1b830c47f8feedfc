using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.TorrinixApplications.Edges;

/// <summary>
/// An edge from a Torrinix application to a signing authority.
/// </summary>
[AddTypeDiscriminator]
public interface ISigningAuthority : IEdgeOut
{
}
