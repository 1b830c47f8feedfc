/*
 * Lists the graph containers a request can target, serialized as strings, and a stream request
 * with a connect flag, optional group roles and an optional vertex type.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph.Responses;
using System.Text.Json.Serialization;

namespace Torrinix.Graph.Requests;

[JsonStringEnum]
public enum GraphContainer
{
    Edges,
    Vertices,
    Messages,
    DeviceTelemetry,
    Actors
}

public interface IGetStreamRequest : IGraphSerializable
{
    Boolean Connect { get; }

    IReadOnlyList<IGroupRole>? GroupRoles { get; }

    String? VertexType { get; }
}
