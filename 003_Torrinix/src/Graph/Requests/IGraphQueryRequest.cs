/*
 * Container request running a query spec (JSON query) inside the partition named by tpk.
 */
using System.Text.Json.Serialization;

namespace Torrinix.Graph.Requests;

public interface IGraphQueryRequest : IGraphTokenRequest
{
    [JsonPropertyName("tpk")]
    String PartitionKey { get; }

    [JsonPropertyName("query")]
    IQuerySpec QuerySpec { get; }
}
