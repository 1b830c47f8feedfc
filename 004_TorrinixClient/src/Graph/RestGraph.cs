/*
 * Carries out graph reads, writes and queries against the document store over HTTP. Every method
 * opens a telemetry operation and asks for a resource token for the HTTP method, container,
 * partition and document or query. It then hands that token to the REST client, which sends the
 * request. Status codes become results: success flags, null for a missing document, or an
 * exception for a failed create. Any exception is recorded on the operation and rethrown
 * unchanged.
 */
using System.Net;
using Torrinix.Actors.Devices;
using Torrinix.Client.Authentication;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Client.Graph;

using HttpMethod = Torrinix.Graph.HttpMethod;
using Telemetry = Torrinix.Telemetry.Telemetry;

/// <summary>
/// The graph over the REST interface of the document store. Each call first gets a resource token
/// for the container and partition over the socket (through <see cref="GraphTokenCache"/>), then
/// sends the request to the token's URI with <see cref="CosmosRestClient"/>.
/// </summary>
internal sealed class RestGraph : TorrinixGraph
{
    private readonly TorrinixClientContext context;
    private readonly CosmosRestClient restClient;
    private readonly GraphTokenCache tokenCache;
    /// <summary>
    /// Used only for the trace line that reports the telemetry count.
    /// </summary>
    private readonly ILogger logger;

    public RestGraph(TorrinixClientContext context, ILoggerFactory loggerFactory, CosmosRestClient restClient)
    {
        this.context = context;
        this.restClient = restClient;
        // The token cache shares the client context that Exists requests use directly.
        tokenCache = new GraphTokenCache(context);
        logger = loggerFactory.CreateLogger<RestGraph>();
    }

    /// <inheritdoc />
    public override async Task<bool> ExistsAsync(GraphContainer container, string partitionKey, Guid id, CancellationToken cancellationToken = default)
    {
        // Disposed when the method ends, after every await.
        using var operation = Telemetry.TrackOperation<RestGraph>();
        try
        {
            // Exists tokens are not cached: the gateway answers the Exists request itself.
            var response = await context.ExistsRequestMessageAsync(container, partitionKey, id).ConfigureAwait(false);
            // A missing token throws, built from the error in the response; the catch below
            // records and rethrows it.
            var token = response.Token ?? throw RequestException.ForError(response.Error);

            using var result = await restClient.ExecuteAsync(token, cancellationToken).ConfigureAwait(false);
            // Any non-success status, a 404 included, gives false.
            return result.IsSuccessStatusCode;
        }
        catch (Exception ex)
        {
            // Every method records the failure on its operation and rethrows with the original
            // stack.
            operation.TrackException(ex);
            throw;
        }
    }

    /// <inheritdoc />
    public override async Task<T?> GetAsync<T>(GraphContainer container, string partitionKey, Guid id, ResourceAllocator<T> allocator, CancellationToken cancellationToken = default)
        where T : class
    {
        using var operation = Telemetry.TrackOperation<RestGraph>();
        try
        {
            // Get tokens come from the cache, requested by method, container, partition and id.
            var token = await tokenCache.AcquireTokenAsync(HttpMethod.Get, container, partitionKey, id).ConfigureAwait(false);

            using var result = await restClient.ExecuteAsync(token, cancellationToken).ConfigureAwait(false);
            // A missing document is null, not an error.
            if (result.StatusCode == HttpStatusCode.NotFound)
                return null;

            // 204 and 304 give no document.
            using var document = await result.ToJsonAsync().ConfigureAwait(false);
            // The document is disposed as the method returns, so the allocator must build its
            // result from the element straight away.
            return document is null ? null : allocator(document.RootElement);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            throw;
        }
    }

    /// <inheritdoc />
    public override async Task CreateAsync(GraphContainer container, string partitionKey, IJsonSerialize value, bool quiet, CancellationToken cancellationToken = default)
    {
        using var operation = Telemetry.TrackOperation<RestGraph>();
        try
        {
            // The Prefer header of the token tells the store whether to send the document back.
            var token = await tokenCache.AcquireTokenAsync(HttpMethod.Post, container, partitionKey, null).ConfigureAwait(false);

            using var result = await restClient.ExecuteAsync(token, value, cancellationToken).ConfigureAwait(false);
            // Unlike replace and delete, a failed create throws, carrying the status code.
            if (!result.IsSuccessStatusCode)
                throw RequestException.Failed(result.StatusCode);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            throw;
        }
    }

    /// <inheritdoc />
    public override async Task<bool> ReplaceAsync(GraphContainer container, string partitionKey, Guid id, IJsonSerialize value, CancellationToken cancellationToken = default)
    {
        using var operation = Telemetry.TrackOperation<RestGraph>();
        try
        {
            var token = await tokenCache.AcquireTokenAsync(HttpMethod.Put, container, partitionKey, id).ConfigureAwait(false);

            using var result = await restClient.ExecuteAsync(token, value, cancellationToken).ConfigureAwait(false);
            // Any non-success status, such as a missing document, gives false instead of throwing.
            return result.IsSuccessStatusCode;
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            throw;
        }
    }

    /// <inheritdoc />
    public override async Task<bool> DeleteAsync(GraphContainer container, string partitionKey, Guid id, CancellationToken cancellationToken = default)
    {
        using var operation = Telemetry.TrackOperation<RestGraph>();
        try
        {
            var token = await tokenCache.AcquireTokenAsync(HttpMethod.Delete, container, partitionKey, id).ConfigureAwait(false);

            using var result = await restClient.ExecuteAsync(token, cancellationToken).ConfigureAwait(false);
            // Delete, like replace, reports a missing document or any other failure as false.
            return result.IsSuccessStatusCode;
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            throw;
        }
    }

    /// <inheritdoc />
    public override async Task<IEnumerable<T>> ExecuteQueryAsync<T>(GraphContainer container, IQuerySpec query, string partitionKey, ResourceAllocator<T> allocator, CancellationToken cancellationToken = default)
        where T : class
    {
        using var operation = Telemetry.TrackOperation<RestGraph>();
        try
        {
            // Query tokens are requested by container, query and partition, not by a document id.
            var token = await tokenCache.AcquireTokenAsync(container, query, partitionKey).ConfigureAwait(false);

            // Read page by page in the order the store returns them.
            var results = new List<T>();
            // Every page is read before returning, so the whole result is held in memory at once.
            await foreach (var item in restClient.ToAsyncEnumerableAsync(token, allocator, cancellationToken).ConfigureAwait(false))
                results.Add(item);

            return results;
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            throw;
        }
    }

    /// <inheritdoc />
    public override async Task<PagedResult<T>> ExecutePagedQueryAsync<T>(GraphContainer container, IQuerySpec query, string partitionKey, int pageSize, ResourceAllocator<T> allocate, string? continuationToken, CancellationToken cancellationToken = default)
        where T : class
    {
        using var operation = Telemetry.TrackOperation<RestGraph>();
        try
        {
            var token = await tokenCache.AcquireTokenAsync(container, query, partitionKey).ConfigureAwait(false);

            // Fetches a single page rather than the whole result, and passes the caller's
            // continuation token through unchanged.
            return await restClient.GetPagedResultsAsync(token, pageSize, allocate, continuationToken, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            throw;
        }
    }

    /// <inheritdoc />
    public override async Task<int> PostTelmetryAsync<T>(IEnumerable<T> values, CancellationToken cancellationToken = default)
    {
        using var operation = Telemetry.TrackOperation<RestGraph>();
        try
        {
            var saved = 0;

            // One batch per device, since the device id is the partition key.
            foreach (var partition in values.GroupBy(v => v.DeviceId))
            {
                // The device id as text is the partition key of its telemetry.
                var partitionKey = partition.Key.ToString();
                // The batch gets a token factory, not a token, so it can ask the cache whenever it
                // needs one. partitionKey is a fresh local for each device, so each factory keeps
                // its own key.
                var batch = restClient.CreateBatch<T>(() => tokenCache.AcquireTokenAsync(HttpMethod.Post, GraphContainer.DeviceTelemetry, partitionKey, null));

                // The batch is disposed at the end of this block, before Saved is read.
                await using (batch.ConfigureAwait(false))
                {
                    foreach (var value in partition)
                        await batch.AddAsync(value).ConfigureAwait(false);
                }

                // The total adds up what each batch reports as saved, not how many values were
                // passed in.
                saved += batch.Saved;
            }

            // The static lambda receives the count as an argument and captures nothing.
            logger.LogOperation(LogLevel.Trace, saved, static s => $"{s} telemetry values saved.", nameof(PostTelmetryAsync));

            // The sum over all devices; zero when values is empty.
            return saved;
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            throw;
        }
    }
}
