/*
 * Declares IPatchRequestMessage, an empty IGraphTokenRequestMessage over IGraphResourceRequest.
 */
namespace Torrinix.Graph.Requests;

public interface IPatchRequestMessage : IGraphTokenRequestMessage<IGraphResourceRequest>
{
}
