/*
 * Declares IConnectRequestMessage, an empty interface extending the untyped IRequestMessage.
 */
namespace Torrinix.Graph.Requests;

public interface IConnectRequestMessage : IRequestMessage
{
}
