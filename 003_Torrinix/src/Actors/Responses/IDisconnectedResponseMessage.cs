/*
 * Declares a payload-free response message that carries no attributes and no members of its own.
 */
namespace Torrinix.Actors.Responses;

public interface IDisconnectedResponseMessage : IResponseMessage
{
}
