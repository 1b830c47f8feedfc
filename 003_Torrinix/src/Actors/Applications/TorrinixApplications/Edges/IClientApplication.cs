using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.TorrinixApplications.Edges;

/// <summary>
/// An edge from a Torrinix application to a client application.
/// </summary>
[AddTypeDiscriminator]
public interface IClientApplication : IEdgeOut
{
}
