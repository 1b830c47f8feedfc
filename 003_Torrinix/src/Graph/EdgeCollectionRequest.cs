/*
 * Turns a request rooted at one vertex, ControllerId, into graph results in two stages.
 * ResolveEdgesAsync first queries the Edges container in that vertex's partition for in, out or
 * all edges matching EdgeExpression, wrapping each as a Node. GetAsync and ExpandAsync then group
 * those Nodes by partition key and query the VertexContainer in parallel for vertices whose id is
 * a Node's SubjectId, optionally narrowed by VertexExpression. The nested builders reduce the
 * result to a single vertex or edge node.
 */
using Torrinix.Graph.Edges;
using Torrinix.Graph.Queries;
using Torrinix.Graph.Vertices;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.Json;
using System.Linq.Expressions;
using static Torrinix.Graph.Edges.EdgeInJsonSerializer;
using static Torrinix.Graph.Edges.EdgeOutJsonSerializer;
using static Torrinix.Graph.Edges.EdgeJsonSerializer;

namespace Torrinix.Graph
{
	using Telemetry = Torrinix.Telemetry.Telemetry;

	public abstract record EdgeCollectionRequest<TEdge, TVertex> :
		CollectionRequest
			where TEdge : Edge
			where TVertex : Vertex
	{
		/// <summary>
		/// Chooses the edge query in ResolveEdgesAsync: In, Out, or null, which queries all edges.
		/// </summary>
		readonly EdgeType? edgeType;

		protected ResourceAllocator<TVertex> Allocator { get; }

		protected TorrinixGraphClient TorrinixGraphClient { get; }

		protected Guid ControllerId { get; }

		protected Expression<Func<TEdge, bool>> EdgeExpression { get; init; }

		protected Expression<Func<TVertex, bool>>? VertexExpression { get; init; }

		private protected EdgeCollectionRequest(
			Guid controllerId,
			TorrinixGraphClient torrinixGraphClient,
			Expression<Func<TEdge, bool>> edgeExpression,
			ResourceAllocator<TVertex> allocator,
			EdgeType? edgeType,
			Expression<Func<TVertex, bool>>? vertexExpression = default)
		{
			ControllerId = controllerId;
			TorrinixGraphClient = torrinixGraphClient;
			EdgeExpression = edgeExpression;
			VertexExpression = vertexExpression;
			this.edgeType = edgeType;
			Allocator = allocator;
		}

		/// <summary>
		/// Equality comparer instance for Node, held statically.
		/// </summary>
		static readonly IEqualityComparer<Node> NodeComparer = new CollectionRequestNodeComparer();

		/// <summary>e => e.Relationship == the discriminator of TEdge (the "r" of its edges), for a concrete TEdge.</summary>
		static readonly Expression<Func<TEdge, bool>>? IsEdgeType = typeof(TEdge).IsAbstract ? null : RelationshipIs(Expression.Parameter(typeof(TEdge), "e"));

		/// <summary>
		/// Builds e.Relationship == discriminator of TEdge on the given parameter, so the result
		/// can be combined with EdgeExpression over the same edge type.
		/// </summary>
		static Expression<Func<TEdge, bool>> RelationshipIs(ParameterExpression edge) => Expression.Lambda<Func<TEdge, bool>>(
			Expression.Equal(Expression.Property(edge, nameof(EdgeIn.Relationship)), Expression.Constant(GraphTypeExtensions.DiscriminatorForType<TEdge>())), edge);

		/// <summary>
		/// Quotes each SubjectId for a SQL IN list, for example nodes with ids a and b give
		/// 'a','b'.
		/// </summary>
		internal static string BuildArrayValueString(IEnumerable<Node> values) => string.Join(",", values.Select(v => $"'{v.SubjectId}'"));

		internal static string BuildArrayValueOutString(IEnumerable<Node> values) => string.Join(",", values.Select(v => $"'{v.SubjectId}'"));

		/// <summary>
		/// Reads one edge from a query row; a row whose edge is not a TEdge fails the null guard
		/// rather than being silently dropped.
		/// </summary>
		internal static Node GetEdgeIn(JsonElement jsonElement) => new Node((TEdge)Guard.Verify.IsNotNull(EdgeInJsonSerializer.GetEdgeIn(jsonElement) as TEdge, nameof(TEdge)));

		internal static Node GetEdge(JsonElement jsonElement) => new Node((TEdge)Guard.Verify.IsNotNull(EdgeJsonSerializer.GetEdge(jsonElement) as TEdge, nameof(TEdge)));

		internal static Node GetEdgeOut(JsonElement jsonElement) => new Node((TEdge)Guard.Verify.IsNotNull(EdgeOutJsonSerializer.GetEdgeOut(jsonElement) as TEdge, nameof(TEdge)));

		/// <summary>
		/// An empty set of resolved edges skips every vertex query and returns an empty set.
		/// </summary>
		public virtual async Task<ImmutableHashSet<TVertex>> GetAsync(CancellationToken cancellationToken = default)
		{
			using var operation = Telemetry.TrackOperation<TorrinixGraph>();
			var resultsBuilder = ImmutableHashSet<TVertex>.Empty.ToBuilder();
			try
			{
				var children = await ResolveAsync(cancellationToken).ConfigureAwait(false);
				if (children.Count > 0)
				{
					// One vertex query runs per distinct partition key. For example, Nodes with
					// keys P,P,Q give two queries, the P query listing both SubjectIds.
					await Task.WhenAll(children
						.GroupBy(n => n.PartitionKey)
						.Select(partition =>
						{
							var sb = new StringBuilder($"SELECT * FROM c WHERE c.id IN({BuildArrayValueString(partition)})");
							// The vertex filter is ANDed onto the id list, so vertices failing it
							// are dropped even when an edge leads to them.
							if (VertexExpression is not null)
								sb.Append($" AND ({QueryTranslator.Translate(VertexExpression)})");

							return TorrinixGraphClient
								.VertexContainer
								.ExecuteQueryAsync(new QuerySpec(sb.ToString()), partition.Key, Allocator, cancellationToken);
						})
						.Select(task => task.ContinueWith(async task =>
						{
							// Each continuation is an async lambda, so ContinueWith yields a Task
							// of Task. Unwrap makes WhenAll wait until the union below has run,
							// not just until the lambda starts.
							var result = await task.ConfigureAwait(false);
							// Continuations may run concurrently on the thread pool, and the
							// builder is not thread-safe, so every union goes through this lock.
							lock (resultsBuilder)
								resultsBuilder.UnionWith(result);
						}, TaskScheduler.Default).Unwrap()))
						.ConfigureAwait(false);
				}
				return resultsBuilder.ToImmutable();
			}
			catch (Exception ex)
			{
				// Vertices already gathered before the failure are disposed when they are
				// IAsyncDisposable, then the exception is logged and rethrown.
				await resultsBuilder.OfType<IAsyncDisposable>().DisposeAllAsync(cancellationToken).ConfigureAwait(false);
				operation.TrackException(ex);
				throw;
			}
		}

		internal Task<ImmutableHashSet<Node>> ResolveAsync(
			CancellationToken cancellationToken) =>
				ResolveEdgesAsync(cancellationToken);

		/// <summary>
		/// Same fan-out as GetAsync, but also returns, for each vertex found, the edges that led to
		/// it.
		/// </summary>
		internal async Task<IEnumerable<(TVertex Parent, IEnumerable<TEdge> Children)>> ExpandAsync(CancellationToken cancellationToken)
		{
			using var operation = Telemetry.TrackOperation<TorrinixGraph>();
			var resultsBuilder = ImmutableHashSet<TVertex>.Empty.ToBuilder();
			try
			{
				var edges = await ResolveAsync(cancellationToken).ConfigureAwait(false); ;
				if (edges.Count > 0)
				{
					await Task.WhenAll(edges
						.GroupBy(n => n.PartitionKey)
						.Select(partition =>
						{
							var sb = new StringBuilder($"SELECT * FROM c WHERE c.id IN({BuildArrayValueOutString(partition)})");
							if (VertexExpression is not null)
								sb.Append($" AND ({QueryTranslator.Translate(VertexExpression)})");

							return TorrinixGraphClient
								.VertexContainer
								.ExecuteQueryAsync(new QuerySpec(sb.ToString()), partition.Key, Allocator, cancellationToken);
						})
						.Select(task => task.ContinueWith(async task =>
						{
							var result = await task.ConfigureAwait(false);
							lock (resultsBuilder)
								resultsBuilder.UnionWith(result);
						}, TaskScheduler.Default).Unwrap()))
						.ConfigureAwait(false);
				}
				// Pairs each vertex with the edge Nodes whose SubjectId equals its Id. The pairing
				// is a deferred LINQ query, so it is re-evaluated each time the result is
				// enumerated.
				return resultsBuilder
					.ToImmutable()
					.Select(v => (v, edges.Where(e => e.SubjectId == v.Id).Select(n => (TEdge)n.Edge)));
			}
			catch (Exception ex)
			{
				await resultsBuilder.OfType<IAsyncDisposable>().DisposeAllAsync(cancellationToken).ConfigureAwait(false);
				operation.TrackException(ex);
				throw;
			}
		}

		/// <summary>
		/// The edge filter is appended with AND, so it joins the condition InSelect ends with. The
		/// query runs in the partition named by partitionId.
		/// </summary>
		async Task<ImmutableHashSet<Node>> GetInEdgesAsync(Guid partitionId, Expression<Func<TEdge, bool>> expression, CancellationToken cancellationToken)
		{
			using var operation = Telemetry.TrackOperation<TorrinixGraph>();
			var sb = new StringBuilder(InSelect);
			if (expression is not null)
				sb.Append($" AND ({QueryTranslator.Translate(expression)})");

			return await TorrinixGraphClient
				.Edges
				.ExecuteQueryAsync(
					new QuerySpec(sb.ToString()),
					partitionId.ToString(),
					new ResourceAllocator<Node>(GetEdgeIn),
					null,
					cancellationToken)
				.ConfigureAwait(false); ;
		}

		async Task<ImmutableHashSet<Node>> GetAllEdgesAsync(Guid vertexId, Expression<Func<TEdge, bool>> expression, CancellationToken cancellationToken)
		{
			using var operation = Telemetry.TrackOperation<TorrinixGraph>();
			try
			{
				// AllSelect takes its filter through WHERE, unlike the in and out queries, which
				// extend an existing condition with AND.
				var sb = new StringBuilder(AllSelect);
				// A concrete edge type keeps the query to its own relationship: the vertex's other edges are no TEdge.
				if (IsEdgeType is not null)
					expression = expression?.AndAlso(IsEdgeType) ?? IsEdgeType;
				// With both a filter and a concrete TEdge, the query becomes filter AND
				// relationship check. With no filter, only the relationship check applies.
				if (expression is not null)
					sb.Append($" WHERE {QueryTranslator.Translate(expression)}");

				return await TorrinixGraphClient
					.Edges
					.ExecuteQueryAsync(
						new QuerySpec(sb.ToString()),
						vertexId.ToString(),
						new ResourceAllocator<Node>(GetEdge),
						null,
						cancellationToken)
					.ConfigureAwait(false); ;
			}
			catch (Exception ex)
			{
				operation.TrackException(ex);
				throw;
			}
		}

		/// <summary>
		/// Mirrors GetInEdgesAsync for outgoing edges, parsing rows through GetEdgeOut and querying
		/// the partition named by vertexId.
		/// </summary>
		async Task<ImmutableHashSet<Node>> GetOutEdgesAsync(Guid vertexId, Expression<Func<TEdge, bool>> expression, CancellationToken cancellationToken)
		{
			using var operation = Telemetry.TrackOperation<TorrinixGraph>();
			try
			{
				var sb = new StringBuilder(OutSelect);
				if (expression is not null)
					sb.Append($" AND ({QueryTranslator.Translate(expression)})");

				return await TorrinixGraphClient
					.Edges
					.ExecuteQueryAsync(
						new QuerySpec(sb.ToString()),
						vertexId.ToString(),
						new ResourceAllocator<Node>(GetEdgeOut),
						null,
						cancellationToken)
					.ConfigureAwait(false); ;
			}
			catch (Exception ex)
			{
				operation.TrackException(ex);
				throw;
			}
		}

		/// <summary>
		/// Any edgeType other than In or Out, including null, falls through to the all-edges query.
		/// All three queries are scoped to ControllerId's partition.
		/// </summary>
		protected Task<ImmutableHashSet<Node>> ResolveEdgesAsync(CancellationToken cancellationToken) => edgeType switch
		{
			EdgeType.In => GetInEdgesAsync(ControllerId, EdgeExpression, cancellationToken),
			EdgeType.Out => GetOutEdgesAsync(ControllerId, EdgeExpression, cancellationToken),
			_ => GetAllEdgesAsync(ControllerId, EdgeExpression, cancellationToken)
		};

		/// <summary>
		/// The copy constructor a record's with-expression calls. It carries over the private
		/// edgeType along with the other properties, so a copy keeps the original's edge direction.
		/// </summary>
		protected EdgeCollectionRequest(
			EdgeCollectionRequest<TEdge, TVertex> original)
			: base(original)
		{
			edgeType = original.edgeType;
			Allocator = original.Allocator;
			TorrinixGraphClient = original.TorrinixGraphClient;
			ControllerId = original.ControllerId;
			EdgeExpression = original.EdgeExpression;
			VertexExpression = original.VertexExpression;
		}

		/// <summary>
		/// Expects exactly one result. None throws RequestException.NotFound, and more than one
		/// makes SingleOrDefault throw InvalidOperationException.
		/// </summary>
		public class SingleBuilder
		{
			readonly EdgeCollectionRequest<TEdge, TVertex> builder;

			internal SingleBuilder(EdgeCollectionRequest<TEdge, TVertex> builder) => this.builder = builder;

			public async Task<TVertex> GetAsync(CancellationToken cancellationToken = default)
			{
				using var operation = Telemetry.TrackOperation<TorrinixGraph>();
				try
				{
					// Runs the full edge-then-vertex query, so the single vertex must also pass
					// VertexExpression.
					var result = (await builder.GetAsync(cancellationToken).ConfigureAwait(false)).SingleOrDefault();
					return result is null
						? throw RequestException.NotFound()
						: result;
				}
				catch (Exception ex)
				{
					operation.TrackException(ex);
					throw;
				}
			}

			internal async Task<Node> ResolveAsync(CancellationToken cancellationToken = default)
			{
				using var operation = Telemetry.TrackOperation<TorrinixGraph>();
				try
				{
					// Checks the resolved edges themselves, without fetching any vertex.
					var result = (await builder.ResolveEdgesAsync(cancellationToken).ConfigureAwait(false)).SingleOrDefault();
					return result is null
						? throw RequestException.NotFound()
						: result;
				}
				catch (Exception ex)
				{
					operation.TrackException(ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Like SingleBuilder, but an empty result yields default instead of NotFound. More than
		/// one result still throws from SingleOrDefault.
		/// </summary>
		public class SingleOrDefaultBuilder
		{
			readonly EdgeCollectionRequest<TEdge, TVertex> builder;

			internal SingleOrDefaultBuilder(EdgeCollectionRequest<TEdge, TVertex> builder) => this.builder = builder;

			public async Task<TVertex> GetAsync(CancellationToken cancellationToken = default)
			{
				using var operation = Telemetry.TrackOperation<TorrinixGraph>();
				try
				{
					return (await builder.GetAsync(cancellationToken).ConfigureAwait(false)).SingleOrDefault();
				}
				catch (Exception ex)
				{
					operation.TrackException(ex);
					throw;
				}
			}


			internal async Task<Node> ResolveAsync(CancellationToken cancellationToken = default)
			{
				using var operation = Telemetry.TrackOperation<TorrinixGraph>();
				try
				{
					// Returns null when no edge matches.
					return (await builder.ResolveEdgesAsync(cancellationToken).ConfigureAwait(false)).SingleOrDefault();
				}
				catch (Exception ex)
				{
					operation.TrackException(ex);
					throw;
				}
			}
		}
	}
}
