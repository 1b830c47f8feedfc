// Part of the stand-in for the Torrinix service: the service side's TorrinixGraph, reading and writing the document
// store (cosmosdb-server) directly, as the service does with its own key.
using System.Buffers;
using System.Net;
using System.Text;
using Torrinix.Actors.Devices;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Text.Json;

namespace Torrinix.GraphService;

public sealed class StoreGraph(DocumentStore store) : TorrinixGraph
{
    public override async Task<bool> ExistsAsync(GraphContainer container, string partitionKey, Guid id, CancellationToken cancellationToken = default)
    {
        using var document = await store.ReadAsync(container, partitionKey, id, cancellationToken);
        return document is not null;
    }

    public override async Task<T?> GetAsync<T>(GraphContainer container, string partitionKey, Guid id, ResourceAllocator<T> allocator, CancellationToken cancellationToken = default)
        where T : class
    {
        using var document = await store.ReadAsync(container, partitionKey, id, cancellationToken);
        return document is null ? null : allocator(document.RootElement);
    }

    public override async Task CreateAsync(GraphContainer container, string partitionKey, IJsonSerialize value, bool quiet, CancellationToken cancellationToken = default)
    {
        var status = await store.WriteAsync(System.Net.Http.HttpMethod.Post, container, partitionKey, null, Json(value), cancellationToken);
        // A request the client saved already (VertexController.IsMessageToSave, e.g. UpdateFirmware) is saved again
        // here, where the server context saves every request: it is the same message.
        if (status == HttpStatusCode.Conflict && container == GraphContainer.Messages)
            return;
        if ((int)status >= 300)
            throw RequestException.Failed(status);
    }

    public override async Task<bool> ReplaceAsync(GraphContainer container, string partitionKey, Guid id, IJsonSerialize value, CancellationToken cancellationToken = default)
        => (int)await store.WriteAsync(System.Net.Http.HttpMethod.Put, container, partitionKey, id, Json(value), cancellationToken) < 300;

    public override async Task<bool> DeleteAsync(GraphContainer container, string partitionKey, Guid id, CancellationToken cancellationToken = default)
        => (int)await store.WriteAsync(System.Net.Http.HttpMethod.Delete, container, partitionKey, id, null, cancellationToken) < 300;

    public override async Task<IEnumerable<T>> ExecuteQueryAsync<T>(GraphContainer container, IQuerySpec query, string partitionKey, ResourceAllocator<T> allocator, CancellationToken cancellationToken = default)
        where T : class
    {
        var results = new List<T>();
        string? continuation = null;
        do
        {
            var (documents, next) = await store.QueryAsync(container, query, partitionKey, null, continuation, cancellationToken);
            results.AddRange(documents.Select(d => allocator(d)));
            continuation = next;
        } while (continuation is not null);
        return results;
    }

    public override async Task<PagedResult<T>> ExecutePagedQueryAsync<T>(GraphContainer container, IQuerySpec query, string partitionKey, int pageSize, ResourceAllocator<T> allocate, string? continuationToken, CancellationToken cancellationToken = default)
        where T : class
    {
        var (documents, next) = await store.QueryAsync(container, query, partitionKey, pageSize, continuationToken, cancellationToken);
        return new PagedResult<T>(documents.Select(d => allocate(d)).ToList()) { ContinuationToken = next ?? string.Empty };
    }

    public override async Task<int> PostTelmetryAsync<T>(IEnumerable<T> values, CancellationToken cancellationToken = default)
    {
        var saved = 0;
        foreach (var value in values)
            if ((int)await store.WriteAsync(System.Net.Http.HttpMethod.Post, GraphContainer.DeviceTelemetry, value.DeviceId.ToString(), null, Json(value), cancellationToken) < 300)
                saved++;
        return saved;
    }

    private static string Json(IJsonSerialize value)
    {
        var buffer = new ArrayBufferWriter<byte>();
        buffer.WriteObject(value);
        return Encoding.UTF8.GetString(buffer.WrittenSpan);
    }
}
