/*
 * Declares IAdministrator, an empty interface combining IPrincipalRole and IGraphSerializable.
 */
namespace Torrinix.Principals.Edges;

public interface IAdministrator : IPrincipalRole, IGraphSerializable;
