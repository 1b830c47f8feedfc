using Torrinix.Actors.Devices;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Telemetry;

namespace Torrinix.Graph;

/// <summary>
/// The document store behind a <see cref="TorrinixGraphClient"/>: resources of the containers
/// (<see cref="GraphContainer"/>), each addressed by partition key and id.
/// </summary>
public abstract class TorrinixGraph : ITelemetryType
{
    /// <summary>
    /// Returns true when the resource with the given id is stored in the partition.
    /// </summary>
    public abstract Task<bool> ExistsAsync(GraphContainer container, string partitionKey, Guid id, CancellationToken cancellationToken = default);

    /// <summary>
    /// Reads the resource with the given id from the partition; null when it is not stored.
    /// </summary>
    public abstract Task<T?> GetAsync<T>(GraphContainer container, string partitionKey, Guid id, ResourceAllocator<T> allocator, CancellationToken cancellationToken = default)
        where T : class;

    /// <summary>
    /// Stores a new resource in the partition. With <paramref name="quiet"/> the store need not send
    /// the stored document back.
    /// </summary>
    public abstract Task CreateAsync(GraphContainer container, string partitionKey, IJsonSerialize value, bool quiet, CancellationToken cancellationToken = default);

    /// <summary>
    /// Replaces the stored resource with the given id; returns true when it was replaced.
    /// </summary>
    public abstract Task<bool> ReplaceAsync(GraphContainer container, string partitionKey, Guid id, IJsonSerialize value, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the resource with the given id; returns true when it was deleted.
    /// </summary>
    public abstract Task<bool> DeleteAsync(GraphContainer container, string partitionKey, Guid id, CancellationToken cancellationToken = default);

    /// <summary>
    /// Runs the query in one partition and returns every result.
    /// </summary>
    public abstract Task<IEnumerable<T>> ExecuteQueryAsync<T>(GraphContainer container, IQuerySpec query, string partitionKey, ResourceAllocator<T> allocator, CancellationToken cancellationToken = default)
        where T : class;

    /// <summary>
    /// Runs the query in one partition and returns one page of at most <paramref name="pageSize"/>
    /// results, starting at the continuation token of the previous page.
    /// </summary>
    public abstract Task<PagedResult<T>> ExecutePagedQueryAsync<T>(GraphContainer container, IQuerySpec query, string partitionKey, int pageSize, ResourceAllocator<T> allocate, string? continuationToken, CancellationToken cancellationToken = default)
        where T : class;

    /// <summary>
    /// Stores the telemetry values in the DeviceTelemetry container (partition = device id) and
    /// returns how many were stored.
    /// </summary>
    public abstract Task<int> PostTelmetryAsync<T>(IEnumerable<T> values, CancellationToken cancellationToken = default)
        where T : DeviceTelemetry;

    /// <summary>
    /// Replaces the stored vertex (partition = vertex type).
    /// </summary>
    public virtual Task<bool> UpdateVertexAsync(Vertex vertex, CancellationToken cancellationToken = default)
        => ReplaceAsync(GraphContainer.Vertices, vertex.Type, vertex.Id, vertex, cancellationToken);

    /// <summary>
    /// Deletes the stored vertex (partition = vertex type).
    /// </summary>
    public virtual Task RemoveVertexAsync(Vertex vertex, CancellationToken cancellationToken = default)
        => DeleteAsync(GraphContainer.Vertices, vertex.Type, vertex.Id, cancellationToken);
}
