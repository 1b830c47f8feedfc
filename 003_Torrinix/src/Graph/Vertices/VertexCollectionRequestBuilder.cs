/*
 * Builds filtered vertex collection requests without changing the builder they start from. Each
 * Where, GetAsync, Single or SingleOrDefault call copies the record with `with` and ANDs the new
 * predicate onto any existing one. The self-referencing TBuilder parameter lets Where return the
 * derived builder type, so calls chain. AddAsync creates a vertex through the client's vertex
 * container inside a telemetry operation that records and rethrows any failure.
 */
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Text;
using Torrinix.Telemetry;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Vertices;

/// <summary>
/// Base that only stores the graph client for derived collection builders; the property is visible
/// only to derived types in this assembly.
/// </summary>
public class VertexCollectionRequestBuilder
{
    protected VertexCollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient)
    {
        TorrinixGraphClient = torrinixGraphClient;
    }

    private protected TorrinixGraphClient TorrinixGraphClient { get; }
}

public abstract record VertexCollectionRequest<T, TBuilder> : VertexCollectionRequest<T> 
    where T : Vertex
    where TBuilder : VertexCollectionRequest<T, TBuilder>
{
    private protected VertexCollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<T, bool>>? expression = null) : base(torrinixGraphClient, allocator, expression)
    {
    }

    public TBuilder Where(Expression<Func<T, bool>> expression)
    {
        // A later Where narrows an earlier one: Where(a).Where(b) holds a.AndAlso(b), and with no
        // prior filter b is used alone. The cast works because `with` keeps the runtime type,
        // which is TBuilder when a derived record passes itself as TBuilder.
        var collectionBuilder = this with { Expression = Expression?.AndAlso(expression) ?? expression };

        return (TBuilder)collectionBuilder;
    }
    public Task<ImmutableHashSet<T>> GetAsync(Expression<Func<T, bool>> expression, CancellationToken cancellationToken = default)
    {
        // Runs on a filtered copy, so this builder's own filter stays as it was.
        var builder = this with { Expression = Expression?.AndAlso(expression) ?? expression };

        return builder.GetAsync(cancellationToken);
    }
    public SingleBuilder Single() => new(this with { });
    public SingleBuilder Single(Expression<Func<T, bool>> expression) => new(this with { Expression = Expression?.AndAlso(expression) ?? expression });

    public SingleOrDefaultBuilder SingleOrDefault() => new(this with { });
    public SingleOrDefaultBuilder SingleOrDefault(Expression<Func<T, bool>> expression) => new(this with { Expression = Expression?.AndAlso(expression) ?? expression });

    protected async Task<TValue> AddAsync<TValue>(TValue value, CancellationToken cancellationToken = default)
        where TValue : Vertex
    {
        // The operation is disposed when the method exits; a failure is recorded on it and then
        // rethrown unchanged.
        using var operation = Telemetry.Telemetry.TrackOperation<CollectionRequest>();

        try
        {
            return await TorrinixGraphClient.VertexContainer.CreateAsync(value, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            operation.TrackException(e);

            throw;
        }
    }

    #region Overrides of VertexCollectionRequest

    /// <inheritdoc />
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

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    #endregion

    #region Implementation of IEquatable<VertexCollectionRequest<T,TBuilder>>

    /// <inheritdoc />
    public virtual bool Equals(VertexCollectionRequest<T, TBuilder>? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    #endregion

    protected VertexCollectionRequest(VertexCollectionRequest<T,TBuilder> original) : base(original)
    {
    }
}
