using Torrinix.Graph.Vertices;

namespace Torrinix.Graph.Requests;

public interface IUpdateVertexRequestMessage : IRequestMessage<IVertex>
{
}
