/*
 * Queries each storage partition that can hold vertices of type T and merges the per-partition
 * results into one immutable set. An optional LINQ predicate is translated into a SQL WHERE
 * clause. The record keeps the graph client, the allocator that builds result vertices, and the
 * predicate. GetAsync runs the partition queries concurrently. The nested SingleBuilder and
 * SingleOrDefaultBuilder call GetAsync and reduce its set to one vertex. Each path runs inside a
 * telemetry operation that records any exception before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Torrinix.Graph.Queries;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using System.Linq.Expressions;

using System.Threading;

namespace Torrinix.Graph.Vertices;

public abstract record VertexCollectionRequest<T> : CollectionRequest where T : Vertex
{
    /// <summary>
    /// The init accessor writes the backing field, so a with expression can replace the filter on a
    /// copy; null means the query gets no WHERE clause.
    /// </summary>
    internal Expression<Func<T, bool>>? Expression { init => expression = value; get => expression; }

    private protected VertexCollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator,
        Expression<Func<T, bool>>? expression = null)
    {
        this.torrinixGraphClient = torrinixGraphClient;
        this.allocator = allocator;
        Expression = expression;
    }
        
    private protected TorrinixGraphClient TorrinixGraphClient => torrinixGraphClient;

    private readonly ResourceAllocator<T> allocator;
    private readonly TorrinixGraphClient torrinixGraphClient;
    private readonly Expression<Func<T, bool>>? expression;

    public async Task<ImmutableHashSet<T>> GetAsync(CancellationToken cancellationToken = default)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<CollectionRequest>();
        // A hash-set builder means a vertex returned by more than one partition ends up in the
        // result once, as judged by T's equality.
        var results = ImmutableHashSet<T>.Empty.ToBuilder();
        try
        {
            var partitions = VertexTypeResolver.PartitionsForVertex(typeof(T));
            // With no predicate the query is just "SELECT * FROM c"; with one it becomes "SELECT *
            // FROM c WHERE " followed by the translated predicate text.
            var filter = (Expression is null)
                ? string.Empty
                : $" WHERE {QueryTranslator.Translate<T, T>(Expression)}";

            var sql = $"SELECT * FROM c{filter}";

            async Task PartitionImpl(string partition)
            {
                var result = await TorrinixGraphClient.VertexContainer.ExecuteQueryAsync(new QuerySpec(sql), partition, allocator, cancellationToken);
                // The partition tasks run concurrently and the builder is not thread-safe, so each
                // merge takes a lock on it.
                lock (results)
                {
                    results.UnionWith(result);
                }
            }

            // If the type maps to no partitions, WhenAll completes at once and an empty set is
            // returned.
            await Task.WhenAll(partitions.Select(PartitionImpl)).ConfigureAwait(false);

            return results.ToImmutable();
        }
        catch (Exception ex)
        {
            // WhenAll faults only after every partition task has finished, so no task is still
            // adding while the gathered vertices are enumerated here. Those that are
            // async-disposable are released before the exception is rethrown.
            await results.OfType<IAsyncDisposable>().DisposeAllAsync(cancellationToken).ConfigureAwait(false);
            operation.TrackException(ex);
            throw;
        }
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("VertexCollectionRequest");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Combines the base hash with the allocator, client and predicate, the same fields Equals
    /// compares, so equal requests hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        return (((((base.GetHashCode() * -1521134295) + EqualityComparer<ResourceAllocator<T>>.Default.GetHashCode(allocator!)) * -1521134295) + EqualityComparer<TorrinixGraphClient?>.Default.GetHashCode(torrinixGraphClient!))
          * -1521134295) + EqualityComparer<Expression<Func<T, bool>>?>.
          Default.GetHashCode(expression!);
    }

    public virtual bool Equals(VertexCollectionRequest<T>? other)
    {
        return ReferenceEquals(this, other) || (base.Equals((CollectionRequest?)other) && EqualityComparer<ResourceAllocator<T>>.Default.Equals(allocator!, (ResourceAllocator<T>?)other!.allocator!) && EqualityComparer<TorrinixGraphClient?>.Default.Equals(torrinixGraphClient!, other.torrinixGraphClient!) && EqualityComparer<Expression<Func<T, bool>>?>.Default.Equals(expression!, other.expression!));
    }

    /// <summary>
    /// Copy constructor used by with expressions; the copy shares the same client, allocator and
    /// predicate instances.
    /// </summary>
    protected VertexCollectionRequest(VertexCollectionRequest<T> original)
      : base((CollectionRequest)original)
    {
        allocator = original.allocator;
        torrinixGraphClient = original.torrinixGraphClient;
        expression = original.expression;
    }

    public class SingleBuilder
    {
        private readonly VertexCollectionRequest<T> builder;

        internal SingleBuilder(VertexCollectionRequest<T> builder)
        {
            this.builder = builder;
        }

        public async Task<T> GetAsync(CancellationToken cancellationToken)
        {
            using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<CollectionRequest>();
            try
            {
                var vertices = await builder.GetAsync(cancellationToken).ConfigureAwait(false);
                // Single throws when the query yields no vertex or more than one; that exception
                // is tracked and rethrown like a query failure.
                return vertices.Single();
            }
            catch (Exception e)
            {
                operation.TrackException(e);
                throw;
            }
        }
    }

    public class SingleOrDefaultBuilder
    {
        private readonly VertexCollectionRequest<T> builder;

        internal SingleOrDefaultBuilder(VertexCollectionRequest<T> builder)
        {
            this.builder = builder;
        }

        public async Task<T?> GetAsync(CancellationToken cancellationToken = default)
        {
            using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
            try
            {
                var vertices = await builder.GetAsync(cancellationToken).ConfigureAwait(false);
                // Returns default for an empty result but still throws when more than one vertex
                // matches.
                return vertices.SingleOrDefault();
            }
            catch (Exception e)
            {
                operation.TrackException(e);
                throw;
            }
        }
    }
}
