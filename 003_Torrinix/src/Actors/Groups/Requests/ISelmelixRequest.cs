/*
 * Graph-serializable request identifying its target only by a Guid Id.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Groups.Requests;

public interface ISelmelixRequest : IGraphSerializable
{
    Guid Id { get; }    
}
