using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// An edge from a HES application version to a version it depends on.
/// </summary>
[AddTypeDiscriminator]
public interface IHesApplicationVersionDependency : IEdgeOut
{
}
