using Torrinix.Graph.Edges;

namespace Torrinix.Actors.SigningAuthorities.Edges;

/// <summary>
/// An incoming edge from an application to a signing authority.
/// </summary>
[AddTypeDiscriminator]
public interface IApplication : IEdgeIn
{
}
