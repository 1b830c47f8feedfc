/*
 * Declares an empty IRequestMessage typed on IVertex, marked AddTypeDiscriminator.
 */
using Torrinix.Graph.Vertices;

namespace Torrinix.Graph.Requests;

[AddTypeDiscriminator]
public interface IUpdateVertexRequestMessage : IRequestMessage<IVertex>
{
}
