/*
 * Declares IReader, an empty interface combining IPrincipalRole and IGraphSerializable.
 */
namespace Torrinix.Principals.Edges;

public interface IReader : IPrincipalRole, IGraphSerializable;
