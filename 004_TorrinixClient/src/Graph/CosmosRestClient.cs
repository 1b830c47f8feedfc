/*
 * Sends requests to the Azure Cosmos DB REST API, using resource tokens that already carry the
 * method, URI, auth headers and an optional query. Every request is built by GetHttpRequestMessage
 * from the token and sent through the shared HttpClient. Each response then passes through
 * TrackRequestCharge, which reports its request charge to the current telemetry operation. Callers
 * can get a raw response, a batch count, a whole result set, one page plus a continuation token,
 * or an async stream. Reads that span pages follow the x-ms-continuation header and rebuild the
 * request for each page from the same token.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Net;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Client.Graph;

using Telemetry = Torrinix.Telemetry.Telemetry;

public class CosmosRestClient(HttpClient httpClient, ILoggerFactory loggerFactory) : ITelemetryType
{
    /// <summary>
    /// Returns the raw response, which the caller must dispose. A POST token with no query is
    /// rejected here, because no body is passed.
    /// </summary>
    public Task<HttpResponseMessage> ExecuteAsync(IResourceToken resourceToken, CancellationToken cancellationToken) =>
        ExecuteInternalAsync(resourceToken, value: null, cancellationToken);

    public Task<HttpResponseMessage> ExecuteAsync(IResourceToken resourceToken, IJsonSerialize value, CancellationToken cancellationToken) =>
        ExecuteInternalAsync(resourceToken, value, cancellationToken);

    /// <summary>
    /// Sends every value in one POST body and returns the count parsed from the response. Unlike
    /// the read paths, it uses plain SendAsync with no retry and no cancellation token. Failures
    /// are recorded on the operation and then rethrown.
    /// </summary>
    public async Task<int> ExecuteBatchAsync(IResourceToken resourceToken, IEnumerable<IJsonSerialize> values)
    {
        using var operation = Telemetry.TrackOperation<CosmosRestClient>();
        
        try
        {
            Guard.Throw.ArgumentNullException(resourceToken == null, Resources.Strings.ArgumentNullException, nameof(resourceToken));
            Guard.Throw.ArgumentNullException(values == null, Resources.Strings.ArgumentNullException, nameof(values));
            // The batch endpoint only accepts POST, so any other method on the token is an
            // argument error.
            Guard.Throw.ArgumentException(resourceToken.Method != Torrinix.Graph.HttpMethod.Post, nameof(resourceToken));
            Guard.Throw.ArgumentException(resourceToken.Headers == null, Resources.Strings.ArgumentNullException, nameof(resourceToken.Headers));

            using var msg = GetHttpRequestMessage(resourceToken);
            using var content = values.AsCosmosParameter();
            msg.Content = content;

            return await GetBatchResultAsync(
                TrackRequestCharge(
                    await httpClient.SendAsync(msg).ConfigureAwait(false), operation)).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            throw;
        }
    }

    /// <summary>
    /// A successful response whose body parses as an integer returns that integer; for example, a
    /// body of "3" returns 3. Otherwise a 409 substatus maps to 0, and anything else throws with
    /// the status code. A success with a non-numeric body also falls through to the substatus
    /// check.
    /// </summary>
    internal static async Task<int> GetBatchResultAsync(HttpResponseMessage httpResponse)
    {
        if (httpResponse.IsSuccessStatusCode &&
            int.TryParse(await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false), out var result))
            return result;

        // int.Parse throws a FormatException if the substatus header is present but not numeric.
        if (httpResponse.Headers.TryGetValue("x-ms-substatus", out var substatus) &&
            int.Parse(substatus) == 409)
            return 0;

        throw RequestException.Failed(httpResponse.StatusCode);
    }

    internal static HttpRequestMessage GetHttpRequestMessage(IResourceToken resourceToken, int? pageSize = null,
        string? continuationToken = null)
    {
        // The token's method enum name is upper-cased to form the HTTP verb, so Post becomes
        // "POST".
        var requestMessage = new HttpRequestMessage(new System.Net.Http.HttpMethod(resourceToken.Method.ToString().ToUpper()), resourceToken.Uri);

        requestMessage.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true };
        // Removing before adding keeps the message to a single x-ms-version value.
        requestMessage.Headers.Remove("x-ms-version");
        requestMessage.Headers.Add("x-ms-version", resourceToken.Headers.Version);
        requestMessage.Headers.Add("x-ms-date", resourceToken.Headers.XDate);
        requestMessage.Headers.Add("authorization", resourceToken.Headers.Authorization);

        if (resourceToken.Headers.Prefer is not null)
            requestMessage.Headers.Add("Prefer", resourceToken.Headers.Prefer);

        if (resourceToken.Headers.PartitionKey is not null)
            requestMessage.Headers.Add("x-ms-documentdb-partitionkey", resourceToken.Headers.PartitionKey);

        // pageSize caps the items per response; when it is null the service's own default applies.
        if (pageSize.HasValue)
            requestMessage.Headers.Add("x-ms-max-item-count", pageSize.ToString());

        if (continuationToken is not null)
            requestMessage.Headers.Add("x-ms-continuation", continuationToken);

        // A query token must carry its query spec, because the body is built from it; without the
        // spec this throws before anything is sent.
        if (resourceToken.Headers.IsQuery is not null)
        {
            if (resourceToken.Query is null)
                throw new ArgumentException(nameof(resourceToken.Query));

            requestMessage.Headers.Add("x-ms-documentdb-isquery", resourceToken.Headers.IsQuery);

            // With no partition key the query would have to span partitions, so cross-partition
            // execution is switched on explicitly.
            if (resourceToken.Headers.PartitionKey is null)
                requestMessage.Headers.Add("x-ms-documentdb-query-enablecrosspartition", "True");
        }

        return requestMessage;
    }

    /// <summary>
    /// Returns the same response so it can wrap a send call inline. Only the first charge header
    /// value is used, and it is reported only if it parses as a double. The id is the last URI
    /// segment: for .../colls/c1/docs it is "docs". A missing header or an unparsable value is
    /// silently skipped.
    /// </summary>
    internal static HttpResponseMessage TrackRequestCharge(HttpResponseMessage response,
        IDependencyTelemetry operation)
    {
        if (response.Headers.TryGetValues("x-ms-request-charge", out var values))
        {
            if (double.TryParse(values.FirstOrDefault() ?? string.Empty, out var requestCharge))
            {
                var id = response.RequestMessage?.RequestUri?.Segments.LastOrDefault();
                operation.TrackRequestCharge(requestCharge, id);
            }
        }

        return response;
    }

    /// <summary>
    /// The builder shares this client's HttpClient and logger factory. It receives a token provider
    /// rather than a single token, so it can fetch a token each time it needs one.
    /// </summary>
    internal CosmosBatchBuilder<T> CreateBatch<T>(Func<ValueTask<IResourceToken>> tokenProvider)
        where T : IJsonSerialize => new(tokenProvider, httpClient, loggerFactory);

    /// <summary>
    /// Reads every page into a set that uses comparer, or the default equality when comparer is
    /// null. Documents the comparer treats as equal are kept once.
    /// </summary>
    internal Task<ImmutableHashSet<T>> GetResultsAsync<T>(IResourceToken resourceToken, ResourceAllocator<T> allocator,
        IEqualityComparer<T>? comparer = default, CancellationToken cancellationToken = default)
        where T : class =>
        ExecuteAsync(resourceToken, value: default!, async (httpResponseMessage, operation) =>
        {
            var result = ImmutableHashSet<T>.Empty.WithComparer(comparer).ToBuilder();

            await ProcesspagesAsync(httpResponseMessage, operation, resourceToken, async response =>
            {
                if (response.IsSuccessStatusCode)
                {
                    // A missing, unparsable or zero item count skips parsing but returns true, so
                    // ProcesspagesAsync still checks for a continuation header.
                    if (response.Headers.TryGetValue("x-ms-item-count", out var itemCountValue)
                        && int.TryParse(itemCountValue, out var itemCount) && itemCount > 0)
                    {
                        using var jsonDoc = await response.Content.ToJsonAsync().ConfigureAwait(false);
                        var documents = jsonDoc.RootElement.GetProperty("Documents");
                        
                        foreach (var document in documents.EnumerateArray()
                                     .Select(s => allocator(s)))
                            result.Add(document);

                        // Returning false here ends paging as soon as a page with items arrives
                        // without a continuation header.
                        return response.Headers.Contains("x-ms-continuation");
                    }

                    return true;
                }

                // Any non-success page throws; ExecuteAsync<T> records the exception and rethrows
                // it.
                throw RequestException.Failed(response.StatusCode);
            }, cancellationToken).ConfigureAwait(false);

            return result.ToImmutable();
        }, cancellationToken);

    /// <summary>
    /// Fetches exactly one page of at most pageSize items, starting at continuationToken when one
    /// is given. No further pages are requested.
    /// </summary>
    internal async Task<PagedResult<T>> GetPagedResultsAsync<T>(IResourceToken resourceToken, int pageSize,
        ResourceAllocator<T> allocator, string? continuationToken = null, CancellationToken cancellationToken = default)
        where T : class
    {
        // Unlike the full-read handlers, this returns items instead of a continue flag, and it
        // ignores operation.
        async ValueTask<IEnumerable<T>> ReadPageAsync(HttpResponseMessage response, IDependencyTelemetry operation)
        {
            var result = new List<T>();
            
            if (response.IsSuccessStatusCode)
            {
                if (response.Headers.TryGetValue("x-ms-item-count", out var itemCountValue)
                    && int.TryParse(itemCountValue, out var itemCount) && itemCount > 0)
                {
                    using var jsonDoc = await response.Content.ToJsonAsync().ConfigureAwait(false);
                    var documents = jsonDoc.RootElement.GetProperty("Documents");
            
                    foreach (var document in documents.EnumerateArray()
                                 .Select(s => allocator(s)))
                        result.Add(document);
                }

                return result;
            }
            
            throw RequestException.Failed(response.StatusCode);
        }

        using var result = await ExecuteInternalAsync(resourceToken, value: null, cancellationToken, continuationToken, 
            pageSize).ConfigureAwait(false);

        using var operation = Telemetry.TrackOperation<CosmosRestClient>();
        
        // An empty ContinuationToken tells the caller there are no more pages; otherwise it holds
        // the first header value to pass back in.
        return new(await ReadPageAsync(result, operation))
        {
            ContinuationToken = result.Headers.Contains("x-ms-continuation")
                ? result.Headers.GetValues("x-ms-continuation").FirstOrDefault() 
                : string.Empty
        };
    }

    /// <summary>
    /// Same paging flow as the typed overload, but keeps the raw Documents elements in a list,
    /// duplicates included, in page order.
    /// </summary>
    internal Task<ImmutableList<JsonElement>> GetResultsAsync(IResourceToken resourceToken,
        CancellationToken cancellationToken) =>
        ExecuteAsync(resourceToken, value: null!, async (httpResponseMessage, operation) =>
        {
            var result = ImmutableList<JsonElement>.Empty.ToBuilder();

            await ProcesspagesAsync(httpResponseMessage, operation, resourceToken, async response =>
            {
                if (response.IsSuccessStatusCode)
                {
                    if (response.Headers.TryGetValue("x-ms-item-count", out var itemCountValue)
                        && int.TryParse(itemCountValue, out var itemCount) && itemCount > 0)
                    {
                        using var jsonDoc = await response.Content.ToJsonAsync().ConfigureAwait(false);
                        var documents = jsonDoc.RootElement.GetProperty("Documents");

                        foreach (var document in documents.EnumerateArray())
                            result.Add(document);

                        return response.Headers.Contains("x-ms-continuation");
                    }

                    return true;
                }

                throw RequestException.Failed(response.StatusCode);
            }, cancellationToken).ConfigureAwait(false);

            return result.ToImmutable();
        }, cancellationToken);

    /// <summary>
    /// Yields documents as each page is read, instead of gathering the whole result first. If the
    /// first response is not a success, nothing is yielded.
    /// </summary>
    internal async IAsyncEnumerable<T> ToAsyncEnumerableAsync<T>(IResourceToken resourceToken,
        ResourceAllocator<T> allocator,
        [EnumeratorCancellation] CancellationToken cancellationToken)
        where T : class
    {
        using var operation = Telemetry.TrackOperation<CosmosRestClient>(false);

        // Only this first request goes through SendWithRetryAsync; later pages use plain
        // SendAsync.
        var response = await ExecuteInternalAsync(resourceToken, value: null!, cancellationToken)
            .ConfigureAwait(false);

        if (response.IsSuccessStatusCode)
        {
            if (response.Headers.TryGetValue("x-ms-item-count", out var itemCountValue)
                && int.TryParse(itemCountValue, out var itemCount) && itemCount > 0)
            {
                using var jsonDoc = await response.Content.ToJsonAsync().ConfigureAwait(false);
                var documents = jsonDoc.RootElement.GetProperty("Documents");

                using var docEnumerator = documents.EnumerateArray();

                foreach (var doc in docEnumerator)
                {
                    // Cancellation ends the yield loop for the current page; the next SendAsync
                    // also receives the token.
                    if (cancellationToken.IsCancellationRequested)
                        break;

                    yield return allocator(doc);
                }
            }

            // Paging stops on 304 Not Modified or when a response carries no continuation header.
            while (response.StatusCode != HttpStatusCode.NotModified &&
                   response.Headers.TryGetValue("x-ms-continuation", out var continuation))
            {
                using var request = CreateRequestMessage<T>(resourceToken, continuation);

                // The previous page is disposed before being replaced, so only one response is
                // held open at a time.
                response.Dispose();
                response = TrackRequestCharge(
                    await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false), operation);

                if (response.IsSuccessStatusCode
                    && response.Headers.TryGetValue("x-ms-item-count", out itemCountValue)
                    && int.TryParse(itemCountValue, out itemCount) && itemCount > 0)
                {
                    using var jsonDoc = await response.Content.ToJsonAsync().ConfigureAwait(false);
                    var documents = jsonDoc.RootElement.GetProperty("Documents");

                    using var docEnumerator = documents.EnumerateArray();

                    foreach (var doc in docEnumerator)
                    {
                        if (cancellationToken.IsCancellationRequested)
                            break;

                        yield return allocator(doc);
                    }
                }
            }
        }

        // Disposes the last response, whether it ended the loop or never entered it.
        response.Dispose();
    }

    /// <summary>
    /// Runs one request and hands the response to transformResult. The response is disposed once
    /// the transform completes, so the transform must finish all reading first. Errors from either
    /// step are recorded on this operation and rethrown.
    /// </summary>
    private async Task<T> ExecuteAsync<T>(IResourceToken resourceToken, IResource? value,
        Func<HttpResponseMessage, IDependencyTelemetry, ValueTask<T>> transformResult, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.TrackOperation<CosmosRestClient>();
        
        try
        {
            using var result = await ExecuteInternalAsync(resourceToken, value, cancellationToken).ConfigureAwait(false);
            return await transformResult(result, operation).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            throw;
        }
    }

    /// <summary>
    /// Builds and sends one request with retry, returning a response the caller owns. The request
    /// message itself is disposed when this method returns.
    /// </summary>
    private async Task<HttpResponseMessage> ExecuteInternalAsync(IResourceToken resourceToken, IJsonSerialize? value,
        CancellationToken cancellationToken, string? continuationToken = default, int? pageSize = default)
    {
        using var operation = Telemetry.TrackOperation<CosmosRestClient>();
        
        try
        {
            Guard.Throw.ArgumentNullException(resourceToken == null, Resources.Strings.ArgumentNullException, nameof(resourceToken));
            // A POST needs either a value or a query to form its body.
            Guard.Throw.ArgumentException(resourceToken.Method == Torrinix.Graph.HttpMethod.Post &&
                                          value == null && resourceToken.Query == null, Resources.Strings.ArgumentNullException, nameof(resourceToken));
            Guard.Throw.ArgumentException(resourceToken.Headers == null, Resources.Strings.ArgumentNullException, nameof(resourceToken.Headers));

            using var msg = GetHttpRequestMessage(resourceToken, pageSize, continuationToken);

            // A query token takes precedence: its spec becomes the body even when a value is also
            // passed.
            if (resourceToken.Headers.IsQuery is not null)
            {
                var spec = Guard.Verify.IsNotNull(resourceToken.Query);
                msg.Content = spec.AsHttpContent(new("application/query+json") { CharSet = string.Empty });

                return TrackRequestCharge(
                    await httpClient.SendWithRetryAsync(msg, cancellationToken)
                        .ConfigureAwait(false), operation);
            }

            if (value != null)
            {
                msg.Content = value.AsHttpContent();

                return TrackRequestCharge(
                    await httpClient.SendWithRetryAsync(msg, cancellationToken)
                        .ConfigureAwait(false), operation);
            }

            return TrackRequestCharge(
                await httpClient.SendWithRetryAsync(msg, cancellationToken)
                    .ConfigureAwait(false), operation);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            throw;
        }
    }

    /// <summary>
    /// Calls responseHandler on the first response, then follows continuations while the handler
    /// returns true and the status is not 304. Each response is disposed before the next one is
    /// fetched, and the last one is disposed on exit.
    /// </summary>
    private async Task ProcesspagesAsync(HttpResponseMessage response, IDependencyTelemetry operation,
        IResourceToken resourceToken,
        Func<HttpResponseMessage, Task<bool>> responseHandler, CancellationToken cancellationToken)
    {
        var handleNext = await responseHandler(response).ConfigureAwait(false);

        while (handleNext && response.StatusCode != HttpStatusCode.NotModified &&
               response.Headers.TryGetValue("x-ms-continuation", out var continuation))
        {
            response.Dispose();

            // The request is rebuilt for each page, reusing the token's date and authorization
            // headers. It carries no page size, so later pages use the service default.
            using var request = GetHttpRequestMessage(resourceToken);

            request.AddOrUpdateHeaders(new() { { "x-ms-continuation", continuation }, });

            // A sent request's content cannot be reused, so the query body is rebuilt for each
            // page.
            if (resourceToken.Headers.IsQuery is not null)
            {
                var spec = resourceToken.Query ?? throw new ArgumentException(nameof(resourceToken.Query));
                using var content = spec.AsHttpContent(new("application/query+json") { CharSet = string.Empty });

                request.Content = content;

                response = TrackRequestCharge(
                    await httpClient.SendWithRetryAsync(request, cancellationToken)
                        .ConfigureAwait(false), operation);;
                        
                handleNext = await responseHandler(response).ConfigureAwait(false);
            }
            else
            {
                response = TrackRequestCharge(
                    await httpClient.SendWithRetryAsync(request, cancellationToken)
                        .ConfigureAwait(false), operation);;
                        
                handleNext = await responseHandler(response).ConfigureAwait(false);
            }
        }

        response.Dispose();
    }
    
    /// <summary>
    /// Builds a continuation request the same way the paging loop does, and returns it undisposed
    /// for the caller to own.
    /// </summary>
    internal static HttpRequestMessage CreateRequestMessage<T>(IResourceToken resourceToken, string continuation)
        where T : class
    {
        var request = GetHttpRequestMessage(resourceToken);

        request.AddOrUpdateHeaders(new() { { "x-ms-continuation", continuation }, });

        if (resourceToken.Headers.IsQuery is not null)
        {
            var spec = resourceToken.Query ?? throw new ArgumentException(nameof(resourceToken.Query));

            request.Content = spec.AsHttpContent(new("application/query+json") { CharSet = string.Empty });
        }

        return request;
    }
}
