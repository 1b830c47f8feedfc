/*
 * Base request naming the graph container it targets, serialized as c.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Graph.Requests;

public interface IGraphTokenRequest : IGraphSerializable
{
    [System.Text.Json.Serialization.JsonPropertyName("c")]
    GraphContainer Container { get; }
}
