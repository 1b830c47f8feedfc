/*
 * Graph-serializable request pairing a principal's Guid with one RoleQualifier value.
 */
using System;
using Torrinix.Actors.Authorization;
using Torrinix.Graph;

namespace Torrinix.Actors.Companies.Support.Requests;

public interface IRoleRequest : IGraphSerializable
{
    Guid PrincipalId { get; }
    RoleQualifier Role { get; }
}
