// Part of the stand-in for the Torrinix service's WebSocket gateway: who is on a connection, from the checked bearer
// token (a user of the sign-in stand-in, or a device by its certificate).
using Torrinix.Actors.Authorization;
using Torrinix.Graph.Responses;

namespace Torrinix.GraphService;

/// <param name="ActorId">The `_aid` of the first Connected: the Torrinix application for users, the device itself for devices.</param>
/// <param name="UserId">The `_uid` of the session: the user's or the device's object id.</param>
public sealed record GatewayCaller(Guid ActorId, Guid UserId, Guid TenantId, IReadOnlyList<RoleQualifier> Roles, string Name)
{
    /// <summary>A user's roles in Selmelix groups, as the actor logic reads them from the graph.</summary>
    public IReadOnlyList<IGroupRole>? GroupRoles { get; init; }
}
