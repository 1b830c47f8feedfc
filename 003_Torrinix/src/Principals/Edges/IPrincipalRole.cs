/*
 * Declares IPrincipalRole, an empty IEdgeIn that the interfaces beside it extend.
 */
using Torrinix.Graph.Edges;

namespace Torrinix.Principals.Edges;

public interface IPrincipalRole : IEdgeIn;
