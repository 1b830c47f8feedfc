using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace Torrinix.Graph.Edges
{
    /// <summary>
    /// Builds compiled constructor delegates for edge records once, so later edges can be created
    /// without reflection on each call.
    /// </summary>
    internal static class EdgeCollectionRequest
    {
        /// <summary>
        /// The delegate takes its arguments as (id, relatedPartitionKey, sinkId, vertexId), which
        /// matches the constructor order of EdgeIn.
        /// </summary>
        public static Func<Guid, string, Guid, Guid, T> CreateInExpression<T>()
            where T : EdgeIn
        {
            var idParameter = Expression.Parameter(typeof(Guid), "id");
            var sinkIdParameter = Expression.Parameter(typeof(Guid), "sinkId");
            var vertexIdParameter = Expression.Parameter(typeof(Guid), "vertexId");
            var relatedPartitionKeyParameter = Expression.Parameter(typeof(string), "relatedPartitionKey");

            // Throws through the guard when T has no public (Guid, string, Guid, Guid)
            // constructor. A protected-only constructor is not found by GetConstructor with these
            // arguments.
            return Expression.Lambda<Func<Guid, string, Guid, Guid, T>>(
                Expression.New(Guard.Verify.IsNotNull(typeof(T).GetConstructor(new Type[] { typeof(Guid), typeof(string), typeof(Guid), typeof(Guid) }), nameof(Type.GetConstructor), null),
                    idParameter,
                    relatedPartitionKeyParameter,
                    sinkIdParameter,
                    vertexIdParameter),
                idParameter,
                relatedPartitionKeyParameter,
                sinkIdParameter,
                vertexIdParameter).Compile();
        }

        /// <summary>
        /// The argument order is the same as the In delegate, so each T must declare its
        /// constructor as (id, relatedPartitionKey, sinkId, vertexId).
        /// </summary>
        public static Func<Guid, string, Guid, Guid, T> CreateOutExpression<T>()
            where T : EdgeOut
        {
            var idParameter = Expression.Parameter(typeof(Guid), "id");
            var sinkIdParameter = Expression.Parameter(typeof(Guid), "sinkId");
            var relatedPartitionKeyParameter = Expression.Parameter(typeof(string), "relatedPartitionKey");
            var vertexIdParameter = Expression.Parameter(typeof(Guid), "vertexId");

            // The parameter variables are declared in a different order here, but the lambda lists
            // them in the same order as the In delegate, so callers see the same signature.
            return Expression.Lambda<Func<Guid, string, Guid, Guid, T>>(
                Expression.New(Guard.Verify.IsNotNull(typeof(T).GetConstructor(new Type[] { typeof(Guid), typeof(string), typeof(Guid), typeof(Guid) }), nameof(Type.GetConstructor), null),
                    idParameter,
                    relatedPartitionKeyParameter,
                    sinkIdParameter,
                    vertexIdParameter),
                idParameter,
                relatedPartitionKeyParameter,
                sinkIdParameter,
                vertexIdParameter).Compile();
        }
    }

    /// <summary>
    /// A Collection Request builder for a collection of edges.
    /// </summary>
    public abstract record EdgeCollectionRequest<TEdge, TVertex, TBuilder> : EdgeCollectionRequest<TEdge, TVertex> 
        where TEdge : Edge
        where TVertex : Vertex
        where TBuilder : EdgeCollectionRequest<TEdge, TVertex, TBuilder>
    {
        /// <inheritdoc />
        protected private EdgeCollectionRequest(Guid controllerId,
            TorrinixGraphClient torrinixGraphClient,
            Expression<Func<TEdge, bool>> edgeExpression,
            ResourceAllocator<TVertex> allocator,
            EdgeType? edgeType = null,
            Expression<Func<TVertex, bool>> vertexExpression = null) : base(controllerId, torrinixGraphClient, edgeExpression, allocator, edgeType, vertexExpression) { }

        /// <summary>
        /// A request over every edge of the vertex.
        /// </summary>
        protected private EdgeCollectionRequest(Guid controllerId,
            TorrinixGraphClient torrinixGraphClient,
            ResourceAllocator<TVertex> allocator) : base(controllerId, torrinixGraphClient, null!, allocator, null) { }

        /// <summary>
        /// A request over the edges of the vertex that match <paramref name="edgeExpression"/>.
        /// </summary>
        protected private EdgeCollectionRequest(Guid controllerId,
            TorrinixGraphClient torrinixGraphClient,
            ResourceAllocator<TVertex> allocator,
            Expression<Func<TEdge, bool>>? edgeExpression) : base(controllerId, torrinixGraphClient, edgeExpression!, allocator, null) { }

        /// <summary>
        /// A request over every edge of the vertex; each vertex is read as the type its discriminator names.
        /// </summary>
        protected private EdgeCollectionRequest(Guid controllerId,
            TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient, null!, static e => (TVertex)e.GetVertex(), null) { }

        /// <summary>
        /// Adds the specified expression to the request.
        /// </summary>
        /// <param name="expression">The expression to add.</param>
        /// <returns>The <see cref="TBuilder"/>.</returns>
        public TBuilder Where(Expression<Func<TVertex, bool>> expression)
        {
            // Copies the record first so that this builder keeps its own filter and can be reused
            // to build other queries.
            // With no earlier filter, the new expression is used alone; otherwise the two filters
            // are combined, so every call narrows the result further.
            var request = this with { VertexExpression = VertexExpression?.AndAlso(expression) ?? expression };
            // The cast holds only if TBuilder is the concrete type of this record, which the
            // self-referencing constraint expects of subclasses.
            return (TBuilder)request;
        }

        /// <summary>
        /// Adds the specified expression to the request as well as invoking the query.
        /// </summary>
        /// <param name="expression">The expression to add.</param>
        /// <returns>The <see cref="ImmutableHashSet{T}"/>.</returns>
        public Task<ImmutableHashSet<TVertex>> GetAsync(Expression<Func<TVertex, bool>> expression, CancellationToken cancellationToken = default)
        {
            // The filter is applied to a copy, so this builder is not changed by the call.
            return Where(expression).GetAsync(cancellationToken);
        }

        /// <summary>
        /// Specifies that only one item can be in the collection related to this vertex and edge(s).
        /// </summary>
        public new SingleBuilder Single()
        {
            // Hands over a copy so that later changes to this builder do not reach the
            // single-result request.
            return new(this with { });
        }

        /// <summary>
        /// Specifies that only one item can be in the collection related to this vertex and edge(s) using the specified expression.
        /// </summary>
        /// <param name="expression">the expression to query</param>
        public new SingleBuilder Single(Expression<Func<TVertex, bool>> expression)
        {
            // Filters first, then wraps the filtered copy, so the single-item check applies only
            // to the matching vertices.
            return new(Where(expression));
        }

        /// <summary>
        /// Specifies that at most one item can be in the collection related to this vertex. Returns null if no items at all are found.
        /// </summary>
        public new SingleOrDefaultBuilder SingleOrDefault()
        {
            // Returns a wrapper over a copy, for the same reason as Single.
            return new(this with { });
        }

        /// <summary>
        /// Specifies that at most one item should be found in the collection related to this vertex and satisfying the given predicate. 
        /// Returns null if no items at all are found.
        /// </summary>
        /// <param name="expression">the expression to query</param>
        public new SingleOrDefaultBuilder SingleOrDefault(Expression<Func<TVertex, bool>> expression)
        {
            return new(Where(expression));
        }

        /// <summary>
        /// Adds the specified expression to the request.
        /// </summary>
        /// <param name="expression">The expression to add.</param>
        /// <returns>The <see cref="TBuilder"/>.</returns>
        internal TBuilder WhereEdge(Expression<Func<TEdge, bool>> expression)
        {
            // Edge filters are combined on a copy in the same way as vertex filters, but use a
            // null check instead of the null-conditional operator.
            return (TBuilder)(this with { EdgeExpression = EdgeExpression == null ? expression : EdgeExpression.AndAlso(expression) });
        }

        /// <summary>
        /// Resolves raw nodes rather than vertices, after narrowing by the edge filter.
        /// </summary>
        internal Task<ImmutableHashSet<CollectionRequest.Node>> ResolveAsync(Expression<Func<TEdge, bool>> expression, CancellationToken cancellationToken)
        {
            return WhereEdge(expression).ResolveAsync(cancellationToken);
        }

        internal new SingleBuilder SingleEdge(Expression<Func<TEdge, bool>> expression)
        {
            return new(WhereEdge(expression));
        }

        internal new SingleOrDefaultBuilder SingleOrDefaultEdge(Expression<Func<TEdge, bool>> expression)
        {
            return new(WhereEdge(expression));
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // The output names the non-generic type and leaves out the type arguments.
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(EdgeCollectionRequest));
            builder.Append(" { ");
            // A space goes before the closing brace only when members were printed, giving "Name {
            // a = 1 }" or "Name { }".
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
        public override int GetHashCode() => base.GetHashCode();
        /// <inheritdoc />
        public virtual bool Equals(EdgeCollectionRequest<TEdge, TVertex, TBuilder>? other) => base.Equals(other);
    }
}
