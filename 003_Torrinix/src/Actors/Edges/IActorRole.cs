/*
 * Declares the common actor-role base as an outgoing graph edge, adding no members.
 */
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Edges;

public interface IActorRole : IEdgeOut
{
}
