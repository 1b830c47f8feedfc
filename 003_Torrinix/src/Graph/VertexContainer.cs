using System.Linq.Expressions;
using Torrinix.Graph.Queries;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Vertices;

namespace Torrinix.Graph;

/// <summary>
/// The Vertices container of a <see cref="TorrinixGraphClient"/>. A vertex is stored in the
/// partition named by its type, so a lookup by id asks every partition of <c>T</c>.
/// </summary>
public sealed class VertexContainer
{
    private readonly TorrinixGraphClient torrinixGraphClient;

    internal VertexContainer(TorrinixGraphClient torrinixGraphClient)
    {
        this.torrinixGraphClient = torrinixGraphClient;
    }

    private TorrinixGraph TorrinixGraph => torrinixGraphClient.TorrinixGraph;

    /// <summary>
    /// Builds a request for the vertex with the given id; nothing is fetched until it runs.
    /// </summary>
    public VertexController.RequestBuilder this[Guid id] => new(id, torrinixGraphClient);

    public Task<T> CreateAsync<T>(T vertex, CancellationToken cancellationToken = default)
        where T : Vertex
        => CreateAsync(vertex, false, cancellationToken);

    /// <summary>
    /// Stores the new vertex and returns it.
    /// </summary>
    public async Task<T> CreateAsync<T>(T vertex, bool quiet, CancellationToken cancellationToken = default)
        where T : Vertex
    {
        await TorrinixGraph.CreateAsync(GraphContainer.Vertices, vertex.Type, vertex, quiet, cancellationToken).ConfigureAwait(false);

        return vertex;
    }

    /// <summary>
    /// Stores the vertex unless a vertex with its id is already stored in its partition.
    /// </summary>
    public async Task CreateIfNotExistsAsync<T>(T vertex, CancellationToken cancellationToken = default)
        where T : Vertex
    {
        if (!await TorrinixGraph.ExistsAsync(GraphContainer.Vertices, vertex.Type, vertex.Id, cancellationToken).ConfigureAwait(false))
        {
            await TorrinixGraph.CreateAsync(GraphContainer.Vertices, vertex.Type, vertex, true, cancellationToken).ConfigureAwait(false);
        }
    }

    public Task<bool> UpdateAsync<T>(T vertex, CancellationToken cancellationToken = default)
        where T : Vertex
        => TorrinixGraph.UpdateVertexAsync(vertex, cancellationToken);

    /// <summary>
    /// Reads the vertex with the given id from whichever partition of <c>T</c> holds it; null when none does.
    /// </summary>
    public async Task<T?> GetAsync<T>(Guid id, ResourceAllocator<T> allocator, CancellationToken cancellationToken = default)
        where T : Vertex
    {
        var results = await Task.WhenAll(VertexTypeResolver.PartitionsForVertex(typeof(T))
                .Select(partition => TorrinixGraph.GetAsync(GraphContainer.Vertices, partition, id, allocator, cancellationToken)))
            .ConfigureAwait(false);

        return await BindAsync(results.FirstOrDefault(v => v is not null), cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Yields the vertices of <c>T</c> that match the predicate, partition by partition.
    /// </summary>
    public async IAsyncEnumerable<T> GetAsync<T>(Expression<Func<T, bool>> predicate, ResourceAllocator<T> allocator,
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
        where T : Vertex
    {
        var query = new QuerySpec($"SELECT * FROM c WHERE {QueryTranslator.Translate(predicate)}");

        foreach (var partition in VertexTypeResolver.PartitionsForVertex(typeof(T)))
        {
            foreach (var vertex in await TorrinixGraph.ExecuteQueryAsync(GraphContainer.Vertices, query, partition, allocator, cancellationToken).ConfigureAwait(false))
            {
                yield return (await BindAsync(vertex, cancellationToken).ConfigureAwait(false))!;
            }
        }
    }

    /// <summary>
    /// Reads the vertex with the given id; throws when it is not stored.
    /// </summary>
    public async Task<T> GetVertexAsync<T>(Guid id, CancellationToken cancellationToken = default)
        where T : Vertex
        => Guard.Verify.IsNotNull(await GetAsync<T>(id, static e => (T)e.GetVertex(), cancellationToken).ConfigureAwait(false), nameof(id));

    public async Task<bool> ExistsAsync<T>(Guid id, CancellationToken cancellationToken = default)
        where T : Vertex
    {
        var results = await Task.WhenAll(VertexTypeResolver.PartitionsForVertex(typeof(T))
                .Select(partition => TorrinixGraph.ExistsAsync(GraphContainer.Vertices, partition, id, cancellationToken)))
            .ConfigureAwait(false);

        return results.Any(exists => exists);
    }

    /// <summary>
    /// Returns true when any vertex of <c>T</c> matches the predicate.
    /// </summary>
    public async Task<bool> AnyAsync<T>(Expression<Func<T, bool>> predicate, CancellationToken cancellationToken = default)
        where T : Vertex
    {
        var query = new QuerySpec($"SELECT TOP 1 c.id FROM c WHERE {QueryTranslator.Translate(predicate)}");

        foreach (var partition in VertexTypeResolver.PartitionsForVertex(typeof(T)))
        {
            if ((await TorrinixGraph.ExecuteQueryAsync(GraphContainer.Vertices, query, partition, static e => e.GetRawText(), cancellationToken).ConfigureAwait(false)).Any())
            {
                return true;
            }
        }

        return false;
    }

    public async Task<IEnumerable<T>> ExecuteQueryAsync<T>(IQuerySpec query, string partition, ResourceAllocator<T> allocator, CancellationToken cancellationToken = default)
        where T : class
    {
        var results = await TorrinixGraph.ExecuteQueryAsync(GraphContainer.Vertices, query, partition, allocator, cancellationToken).ConfigureAwait(false);

        return (await Task.WhenAll(results.Select(v => BindAsync(v, cancellationToken))).ConfigureAwait(false))!;
    }

    /// <summary>
    /// A controller read from the store is bound to this client (its scope and stream) before it is
    /// handed out; plain vertices are returned as read.
    /// </summary>
    private async Task<T?> BindAsync<T>(T? vertex, CancellationToken cancellationToken)
        where T : class
    {
        if (vertex is VertexController controller)
        {
            await controller.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);
        }

        return vertex;
    }
}
