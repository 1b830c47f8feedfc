/*
 * Pairs the actor-role edge contract with graph serialization and adds no members.
 */
namespace Torrinix.Actors.Edges;

public interface IContributor : IActorRole, IGraphSerializable
{
}
