/*
 * Request pairing a principal's Guid with a RoleQualifier role for that principal.
 */
using System.Text.Json.Serialization;
using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Groups.Requests;

public interface IRoleRequest : IGraphSerializable
{
    Guid PrincipalId { get; }
    RoleQualifier Role { get; }  
}
