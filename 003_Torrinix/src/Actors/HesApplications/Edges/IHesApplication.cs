using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// An incoming edge from a HES application.
/// </summary>
[AddTypeDiscriminator]
public interface IHesApplication : IEdgeIn
{
}
