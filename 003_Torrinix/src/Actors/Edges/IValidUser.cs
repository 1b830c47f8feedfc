/*
 * Pairs the actor-role edge contract with graph serialization and declares nothing further.
 */
namespace Torrinix.Actors.Edges;

public interface IValidUser : IActorRole, IGraphSerializable
{
}
