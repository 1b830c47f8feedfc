/*
 * Declares IExistsRequestMessage, an empty IGraphTokenRequestMessage over IGraphResourceRequest.
 */
namespace Torrinix.Graph.Requests;

public interface IExistsRequestMessage : IGraphTokenRequestMessage<IGraphResourceRequest>
{
}
