/*
 * Extends the virtual actor group definition with an optional creation date, a default flag and
 * role scopes. CreationDate is a long, not a date type.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Groups;

public interface ISelmelixGroupDefinition : IVirtualActorGroupDefinition
{
    long? CreationDate { get; }
    bool? IsDefault { get; }
    
    IRoleScopes RoleScopes { get; }
    
}
