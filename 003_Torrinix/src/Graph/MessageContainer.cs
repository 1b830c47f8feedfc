using Torrinix.Graph.Requests;

namespace Torrinix.Graph;

/// <summary>
/// The Messages container of a <see cref="TorrinixGraphClient"/>; a message is stored in the
/// partition of its actor id.
/// </summary>
public sealed class MessageContainer
{
    private readonly TorrinixGraphClient torrinixGraphClient;

    internal MessageContainer(TorrinixGraphClient torrinixGraphClient)
    {
        this.torrinixGraphClient = torrinixGraphClient;
    }

    private TorrinixGraph TorrinixGraph => torrinixGraphClient.TorrinixGraph;

    public Task SaveAsync(Message message, CancellationToken cancellationToken = default)
        => TorrinixGraph.CreateAsync(GraphContainer.Messages, message.ActorId.ToString(), message, true, cancellationToken);

    /// <summary>
    /// Runs the query in the partition; without an allocator each result is read as the message its type tag names.
    /// </summary>
    public Task<IEnumerable<T>> ExecuteQueryAsync<T>(IQuerySpec query, string partitionId, ResourceAllocator<T>? allocator = null, CancellationToken cancellationToken = default)
        where T : Message
        => TorrinixGraph.ExecuteQueryAsync(GraphContainer.Messages, query, partitionId, allocator ?? (static e => (T)e.GetMessage()), cancellationToken);
}
