/*
 * Fetches one vertex of type T by id from the graph client's vertex container, returning null
 * without reading when the vertex is absent. The client, id and allocator are fixed at
 * construction. Each GetAsync call makes an existence check, and only if that check succeeds does
 * it read through the allocator.
 */
using Torrinix.Text.Json;

namespace Torrinix.Graph.Vertices;

/// <summary/>
public class DefaultIfMissingRequest<T>
    where T : Vertex
{
    private readonly TorrinixGraphClient torrinixGraphClient;
    private readonly Guid id;
    private readonly ResourceAllocator<T> allocator;

    internal DefaultIfMissingRequest(
        TorrinixGraphClient torrinixGraphClient,
        Guid id,
        ResourceAllocator<T> allocator
    )
    {
        this.torrinixGraphClient = torrinixGraphClient;
        this.id = id;
        this.allocator = allocator;
    }

    /// <summary/>
    public async Task<T?> GetAsync(
        CancellationToken cancellationToken = default
    )
    {
        var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();

        try
        {
            var exists = await torrinixGraphClient.VertexContainer.ExistsAsync<T>(
                    id: id,
                    cancellationToken: cancellationToken
                )
                .ConfigureAwait(false);

            if (exists is false)
                return null;

            return await torrinixGraphClient.VertexContainer.GetAsync<T>(
                    id: id,
                    allocator: allocator,
                    cancellationToken: cancellationToken
                )
                .ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            // The exception is recorded on the telemetry operation and rethrown with throw;, which
            // keeps the original stack trace. The finally block disposes the operation on both the
            // success and failure paths.
            operation.TrackException(exception);
            throw;
        }
        finally
        {
            operation?.Dispose();
        }
    }
}
