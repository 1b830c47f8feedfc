/*
 * Pairs the actor-role edge contract with graph serialization; its body stays empty.
 */
namespace Torrinix.Actors.Edges;

public interface IReader : IActorRole, IGraphSerializable
{
}
