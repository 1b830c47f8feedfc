using Torrinix.Graph.Edges;
using Torrinix.Graph.Requests;

namespace Torrinix.Graph;

/// <summary>
/// The Edges container of a <see cref="TorrinixGraphClient"/>. An edge is stored in the partition
/// of the vertex it belongs to: an outbound edge under its VertexId ("pk"), an inbound edge under
/// its SinkId ("pk").
/// </summary>
public sealed class EdgeContainer
{
    private readonly TorrinixGraphClient torrinixGraphClient;

    internal EdgeContainer(TorrinixGraphClient torrinixGraphClient)
    {
        this.torrinixGraphClient = torrinixGraphClient;
    }

    private TorrinixGraph TorrinixGraph => torrinixGraphClient.TorrinixGraph;

    /// <summary>
    /// Stores both edges of a relationship, the first before the second; returns true once both are stored.
    /// </summary>
    public async Task<bool> AddAsync(Edge edge, Edge reverseEdge, CancellationToken cancellationToken = default)
    {
        await AddAsync(edge, cancellationToken).ConfigureAwait(false);
        await AddAsync(reverseEdge, cancellationToken).ConfigureAwait(false);

        return true;
    }

    /// <summary>
    /// Stores one edge; returns true once it is stored.
    /// </summary>
    public async Task<bool> AddAsync<T>(T edge, CancellationToken cancellationToken = default)
        where T : Edge
    {
        await TorrinixGraph.CreateAsync(GraphContainer.Edges, PartitionKeyFor(edge), edge, true, cancellationToken).ConfigureAwait(false);

        return true;
    }

    /// <summary>
    /// Deletes both edges of a relationship; returns true when both were deleted.
    /// </summary>
    public async Task<bool> RemoveAsync(Edge edge, Edge reverseEdge, CancellationToken cancellationToken = default)
    {
        var removed = await RemoveAsync(edge, cancellationToken).ConfigureAwait(false);

        return await RemoveAsync(reverseEdge, cancellationToken).ConfigureAwait(false) && removed;
    }

    public Task<bool> RemoveAsync(Edge edge, CancellationToken cancellationToken = default)
        => TorrinixGraph.DeleteAsync(GraphContainer.Edges, PartitionKeyFor(edge), edge.Id, cancellationToken);

    public Task<bool> UpdateAsync<T>(T edge, CancellationToken cancellationToken = default)
        where T : Edge
        => TorrinixGraph.ReplaceAsync(GraphContainer.Edges, PartitionKeyFor(edge), edge.Id, edge, cancellationToken);

    /// <summary>
    /// Runs the query in the partition; without an allocator each result is read as the edge its
    /// type tag names. Equal results (by <paramref name="comparer"/>) are returned once.
    /// </summary>
    public async Task<ImmutableHashSet<T>> ExecuteQueryAsync<T>(IQuerySpec query, string partition, ResourceAllocator<T>? allocator = null,
        IEqualityComparer<T>? comparer = null, CancellationToken cancellationToken = default)
        where T : class
    {
        var results = await TorrinixGraph.ExecuteQueryAsync(GraphContainer.Edges, query, partition, allocator ?? (static e => (T)(object)e.GetEdge()), cancellationToken).ConfigureAwait(false);

        return results.ToImmutableHashSet(comparer);
    }

    private static string PartitionKeyFor(Edge edge) => edge switch
    {
        EdgeOut o => o.VertexId.ToString(),
        EdgeIn i => i.SinkId.ToString(),
        _ => throw new ArgumentException("Unsupported edge type.", nameof(edge))
    };
}
