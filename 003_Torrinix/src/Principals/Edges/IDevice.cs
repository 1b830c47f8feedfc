/*
 * Declares IDevice here, an empty interface combining IPrincipalRole and IGraphSerializable.
 */
namespace Torrinix.Principals.Edges;

public interface IDevice : IPrincipalRole, IGraphSerializable;
