/*
 * Declares ISubscribeToStreamRequestMessage, an empty IRequestMessage typed on
 * ISubscribeToStreamRequest.
 */
namespace Torrinix.Graph.Requests;

public interface ISubscribeToStreamRequestMessage : IRequestMessage<ISubscribeToStreamRequest>
{
}
