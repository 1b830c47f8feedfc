/*
 * Vertex ownership: an owner id plus role scopes, where each role (administrator, contributor,
 * device, reader, valid user) lists its scope strings.
 */
using Torrinix.CodeGeneration;
using System;

namespace Torrinix.Graph.Vertices;

public interface IOwnedVertex
{
    Guid OwnerId { get; }

    IRoleScopes RoleScopes { get; }
}

public interface IRoleScopes : IGraphSerializable
{
    IReadOnlyList<String> Administrator { get; }

    IReadOnlyList<String> Contributor { get; }

    IReadOnlyList<String> Device { get; }

    IReadOnlyList<String> Reader { get; }

    IReadOnlyList<String> ValidUser { get; }
}
