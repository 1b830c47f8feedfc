/*
 * Declares IQueryRequestMessage, an empty IGraphTokenRequestMessage over IGraphQueryRequest.
 */
namespace Torrinix.Graph.Requests;

public interface IQueryRequestMessage : IGraphTokenRequestMessage<IGraphQueryRequest>
{
}
