using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.ClientApplications.Edges;

/// <summary>
/// An incoming edge from a Torrinix application to a client application.
/// </summary>
[AddTypeDiscriminator]
public interface ITorrinixApplication : IEdgeIn
{
}
