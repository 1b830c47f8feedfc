/*
 * Graph edge model split into in and out directions by Type (JSON t), which is the discriminator
 * of the abstract generated base, and each direction is further discriminated by Relationship. The
 * base keeps Relationship, SinkId and VertexId out of JSON. Each direction redeclares these
 * members with new and gives them its own JSON names.
 */
using Torrinix.CodeGeneration;
using System.Text.Json.Serialization;

namespace Torrinix.Graph.Edges;

[JsonStringEnum]
public enum EdgeType
{
    In,
    Out
}

[GenerateClass( 
    IsAbstract = true,
    DiscriminatorAttribute = typeof(EdgeTypeAttribute),
    DiscriminatorField = nameof(Type)
)]
public interface IEdge : IResource
{
    Guid Id { get; }

    [JsonPropertyName("r")]
    [JsonIgnore]
    String Relationship { get; }

    [JsonIgnore]
    Guid SinkId { get; }

    [JsonPropertyName("t")]
    EdgeType Type { get; }

    [JsonIgnore]
    Guid VertexId { get; }

    [JsonPropertyName("rpk")]
    String RelatedPartitionKey { get; }
}

[GenerateClass( 
    IsAbstract = true,
    DiscriminatorAttribute = typeof(AddTypeDiscriminatorAttribute),
    DiscriminatorField = "Relationship"
)]
[EdgeType( EdgeType.Out )]
public interface IEdgeOut : IEdge
{
    [JsonPropertyName("r")]
    new String Relationship { get; }

    [JsonPropertyName("rid")]
    new Guid SinkId { get; }

    [JsonPropertyName("pk")]
    new Guid VertexId { get; }
}

[GenerateClass( IsAbstract = true,
    DiscriminatorAttribute = typeof(AddTypeDiscriminatorAttribute),
    DiscriminatorField = "Relationship"
)]
[EdgeType( EdgeType.In )]
public interface IEdgeIn : IEdge
{
    [JsonPropertyName("r")]
    new String Relationship { get; }

    /// <summary>
    /// Mirrors the out edge: here the sink id is written as pk and the vertex id as rid.
    /// </summary>
    [JsonPropertyName("pk")]
    new Guid SinkId { get; }

    [JsonPropertyName("rid")]
    new Guid VertexId { get; }
}
