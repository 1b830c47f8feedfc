/*
 * Declares IApplication, an empty marker interface extending IEdgeIn.
 */
using Torrinix.Graph.Edges;

namespace Torrinix.Authentication.Certificates.Edges;

public interface IApplication : IEdgeIn;
