/*
 * Connection response listing role qualifiers, scopes, the tenant id and optional group roles.
 * Each group role pairs a group id with one role qualifier.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph.Requests;
using System;
using System.Collections.Generic;
using System.Net;

namespace Torrinix.Graph.Responses;


public interface IConnectedResponse : IGraphSerializable
{
    IReadOnlyList<Torrinix.Actors.Authorization.RoleQualifier> Roles { get; }

    IReadOnlyList<String> Scopes { get; }

    IReadOnlyList<IGroupRole>? GroupRoles { get; }

    Guid TenantId { get; }
}

public interface IGroupRole : IGraphSerializable
{
    Guid GroupId { get; }

    Torrinix.Actors.Authorization.RoleQualifier Role { get; }
}
