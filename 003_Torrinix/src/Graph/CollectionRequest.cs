/*
 * Holds query strings that filter documents by their t field, and a Node type that wraps an EdgeIn
 * or EdgeOut and pulls out the vertex on the other side of the edge, along with its partition key
 * and relationship; the comparer treats nodes as duplicates when their edges share an Id.
 */
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Telemetry;

namespace Torrinix.Graph;

public record CollectionRequest : ITelemetryType
{
    internal const string AllSelect = "SELECT * FROM c";

    internal const string InSelect = "SELECT * FROM c WHERE c.t = 'In'";

    internal const string OutSelect = "SELECT * FROM c WHERE c.t = 'Out'";
    [System.Diagnostics.DebuggerDisplay("({Edge.Relationship}) {PartitionKey}/{SubjectId}")]
    public class Node
    {
        public Edge Edge { get; }
        public string Relationship { get; }
        public string PartitionKey { get; }
        public Guid SubjectId { get; }

        public Node(Edge edge)
        {
            Edge = edge;

            // An EdgeOut yields its SinkId and an EdgeIn yields its VertexId, so SubjectId names
            // the related vertex for either direction; any other Edge subtype throws.
            var (subjectId, key, relationship) = edge switch
            {
                EdgeOut { } o => (o.SinkId, o.RelatedPartitionKey, o.Relationship),
                EdgeIn { } i => (i.VertexId, i.RelatedPartitionKey, i.Relationship),
                _ => throw new ArgumentException("Unsupported edge type.", nameof(edge))
            };

            (SubjectId, PartitionKey, Relationship) = (subjectId, key, relationship);
        }
    }

    protected internal static async Task<T> SafeGetControllerAsync<T>(Func<Task<T>> func)
        where T : VertexController
    {
        // ConfigureAwait(false) avoids resuming on the captured context, and exceptions from func
        // propagate unchanged.
        return await func().ConfigureAwait(false);
    }
}

internal class CollectionRequestNodeComparer : IEqualityComparer<CollectionRequest.Node>
{
    /// <summary>
    /// A null x falls back to the default Id value, which is then compared with y's Id, or with
    /// null when y is null.
    /// </summary>
    public bool Equals(CollectionRequest.Node? x, CollectionRequest.Node? y)
        => (x?.Edge.Id ?? default).Equals(y?.Edge.Id);

    /// <summary>
    /// Hashes on Edge.Id alone, matching what Equals compares.
    /// </summary>
    public int GetHashCode(CollectionRequest.Node obj) => obj.Edge.Id.GetHashCode();
}
