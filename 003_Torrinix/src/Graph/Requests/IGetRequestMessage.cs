/*
 * Declares IGetRequestMessage, an empty IGraphTokenRequestMessage over IGraphResourceRequest.
 */
namespace Torrinix.Graph.Requests;

public interface IGetRequestMessage : IGraphTokenRequestMessage<IGraphResourceRequest>
{
}
