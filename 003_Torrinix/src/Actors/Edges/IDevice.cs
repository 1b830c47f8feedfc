/*
 * Pairs the actor-role edge contract with graph serialization and declares no own members.
 */
namespace Torrinix.Actors.Edges;

public interface IDevice : IActorRole, IGraphSerializable
{
}
