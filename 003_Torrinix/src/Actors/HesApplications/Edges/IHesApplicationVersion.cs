using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// An edge from a HES application to one of its versions.
/// </summary>
[AddTypeDiscriminator]
public interface IHesApplicationVersion : IEdgeOut
{
}
