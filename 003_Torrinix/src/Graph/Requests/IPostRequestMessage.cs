/*
 * Declares IPostRequestMessage, an empty IGraphTokenRequestMessage over IGraphPartitionRequest
 * instead.
 */
namespace Torrinix.Graph.Requests;

public interface IPostRequestMessage : IGraphTokenRequestMessage<IGraphPartitionRequest>
{
}
