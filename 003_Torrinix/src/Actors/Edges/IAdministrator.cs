/*
 * Pairs the actor-role edge contract with graph serialization and declares nothing more.
 */
namespace Torrinix.Actors.Edges;

public interface IAdministrator : IActorRole, IGraphSerializable
{
}
