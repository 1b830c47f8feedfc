/*
 * Container request scoped to one partition key, serialized as tpk.
 */
using System.Text.Json.Serialization;

namespace Torrinix.Graph.Requests;

public interface IGraphPartitionRequest : IGraphTokenRequest
{
    [JsonPropertyName("tpk")]
    String PartitionKey { get; }
}
