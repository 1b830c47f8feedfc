/*
 * Base of stored resources, exposing metadata properties _etag, _rid, _self, _ts and ttl, each
 * marked IsReadOnlyProperty. The ttl value maps to the _ttl TimeSpan, and both it and _ts may be
 * null.
 */
using Torrinix.CodeGeneration;
using System.Text.Json.Serialization;

namespace Torrinix.Graph;

[GenerateClass( 
    IsAbstract = true
)]
public interface IResource : IGraphSerializable
{
    [JsonPropertyName("_etag")]
    [IsReadOnlyProperty]
    new String _etag { get; }

    [JsonPropertyName("_rid")]
    [IsReadOnlyProperty]
    new String _rid { get; }

    [JsonPropertyName("_self")]
    [IsReadOnlyProperty]
    new String _self { get; }

    [JsonPropertyName("_ts")]
    [IsReadOnlyProperty]
    new Int64? _ts { get; }

    [JsonPropertyName("ttl")]
    [IsReadOnlyProperty]
    TimeSpan? _ttl { get; }
}
