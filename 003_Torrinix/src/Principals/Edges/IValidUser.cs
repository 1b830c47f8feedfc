/*
 * Declares IValidUser, an empty interface combining IPrincipalRole and IGraphSerializable.
 */
namespace Torrinix.Principals.Edges;

public interface IValidUser : IPrincipalRole, IGraphSerializable;
