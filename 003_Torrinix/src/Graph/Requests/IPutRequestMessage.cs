/*
 * Declares IPutRequestMessage, an empty IGraphTokenRequestMessage over IGraphResourceRequest.
 */
namespace Torrinix.Graph.Requests;

public interface IPutRequestMessage : IGraphTokenRequestMessage<IGraphResourceRequest>
{
}
