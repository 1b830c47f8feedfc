/*
 * Declares IDisconnectRequestMessage, an empty interface extending the untyped IRequestMessage.
 */
namespace Torrinix.Graph.Requests;

public interface IDisconnectRequestMessage : IRequestMessage
{
}
