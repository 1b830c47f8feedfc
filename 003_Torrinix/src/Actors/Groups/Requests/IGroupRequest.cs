/*
 * Graph-serializable request that names a group by its Guid Id.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Groups.Requests;

public interface IGroupRequest : IGraphSerializable
{
    Guid Id { get; }    
}
