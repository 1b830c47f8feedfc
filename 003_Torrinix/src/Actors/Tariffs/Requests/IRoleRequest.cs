/*
 * Request pairing a principal id with a role qualifier.
 */
using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Tariffs.Requests;

public interface IRoleRequest : IGraphSerializable
{
	Guid PrincipalId { get; }

	RoleQualifier Role { get; }
}
