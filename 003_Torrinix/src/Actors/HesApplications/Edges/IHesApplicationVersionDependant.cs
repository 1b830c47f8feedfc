using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// An incoming edge from a HES application version that depends on this version.
/// </summary>
[AddTypeDiscriminator]
public interface IHesApplicationVersionDependant : IEdgeIn
{
}
