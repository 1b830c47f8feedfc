/*
 * Declares IDeleteRequestMessage, an empty IGraphTokenRequestMessage over IGraphResourceRequest.
 */
namespace Torrinix.Graph.Requests;

public interface IDeleteRequestMessage : IGraphTokenRequestMessage<IGraphResourceRequest>
{
}
