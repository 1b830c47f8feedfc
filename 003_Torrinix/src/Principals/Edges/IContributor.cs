/*
 * Declares IContributor, an empty interface combining IPrincipalRole and IGraphSerializable.
 */
namespace Torrinix.Principals.Edges;

public interface IContributor : IPrincipalRole, IGraphSerializable;
