/*
 * Declares IApplication here, an empty marker interface extending IEdgeIn.
 */
using Torrinix.Graph.Edges;

namespace Torrinix.Principals.ServicePrincipals.Edges;

public interface IApplication : IEdgeIn;
