/*
 * Base record for request builders tied to one vertex id and a graph client, with a get-or-create
 * helper. CreateIfNotExistsAsync checks the container for the id and returns the stored vertex
 * when present. Otherwise it builds a vertex with the given allocator, stores it and returns it.
 * Equality and hashing cover the client, the id and the runtime record type.
 */
using Torrinix.Actors.Responses;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Torrinix.Graph.Vertices;

public abstract record VertexRequestBuilder
{
    internal TorrinixGraphClient TorrinixGraphClient => torrinixGraphClient;
    internal Guid ControllerId => controllerId;

    protected async Task<T> CreateIfNotExistsAsync<T>(Func<Guid, T> allocator, CancellationToken cancellationToken = default)
        where T : Vertex
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<VertexController>();
        try
        {
            // The existing vertex is read back from the container rather than built, so the
            // allocator runs only when the id is absent.
            if (await TorrinixGraphClient.VertexContainer.ExistsAsync<T>(ControllerId, cancellationToken).ConfigureAwait(false))
            {
                return await TorrinixGraphClient.VertexContainer.GetVertexAsync<T>(ControllerId, cancellationToken).ConfigureAwait(false);
            }
            var vertex = allocator(ControllerId);
            // Guards that the allocator returned a vertex whose Id equals ControllerId; a mismatch
            // fails before anything is written to the container.
            System.Guard.Throw.InvalidOperationException(vertex.Id != ControllerId);

            await TorrinixGraphClient.VertexContainer.CreateAsync(vertex, cancellationToken).ConfigureAwait(false);

            return vertex;
        }
        catch (Exception e)
        {
            // Failures from the existence check, the read, the allocator, the guard or the create
            // call are recorded on the telemetry operation and rethrown unchanged.
            operation.TrackException(e);
            throw;
        }
    }

    protected internal VertexRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
    {
        this.controllerId = controllerId;
        this.torrinixGraphClient = torrinixGraphClient;
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("VertexRequestBuilder");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');

        return builder.ToString();
    }

    /// <summary>
    /// Prints no members, so ToString returns "VertexRequestBuilder { }".
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) => false;

    public override int GetHashCode()
    {
        return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<TorrinixGraphClient?>.Default.GetHashCode(torrinixGraphClient!)) * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(controllerId);
    }

    public virtual bool Equals(VertexRequestBuilder? other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }
        return other is not null && EqualityContract == other!.EqualityContract && EqualityComparer<TorrinixGraphClient?>.Default.Equals(torrinixGraphClient!, other.torrinixGraphClient!) && EqualityComparer<Guid>.Default.Equals(controllerId, other.controllerId);
    }

    protected virtual Type EqualityContract => typeof(VertexRequestBuilder);

    /// <summary>
    /// Copy constructor used by with expressions; it copies the id and shares the client reference.
    /// </summary>
    protected VertexRequestBuilder(VertexRequestBuilder original)
    {
        torrinixGraphClient = original.torrinixGraphClient;
        controllerId = original.controllerId;
    }

    private readonly TorrinixGraphClient torrinixGraphClient;
    private readonly Guid controllerId;
}
