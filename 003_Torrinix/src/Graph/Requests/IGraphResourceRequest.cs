/*
 * Container request addressing one resource by id (tid) within the partition tpk.
 */
using System.Text.Json.Serialization;

namespace Torrinix.Graph.Requests;

public interface IGraphResourceRequest : IGraphTokenRequest
{
    [JsonPropertyName("tpk")]
    String PartitionKey { get; }

    [JsonPropertyName("tid")]
    Guid ResourceId { get; }
}
