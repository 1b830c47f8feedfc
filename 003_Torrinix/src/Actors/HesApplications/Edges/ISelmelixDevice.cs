using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// An incoming edge from a Selmelix device.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixDevice : IEdgeIn
{
}
