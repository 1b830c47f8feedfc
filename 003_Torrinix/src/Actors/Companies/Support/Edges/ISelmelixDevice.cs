using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Companies.Support.Edges;

/// <summary>
/// An out edge from a support company to a Selmelix device.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixDevice : IEdgeOut
{
}
