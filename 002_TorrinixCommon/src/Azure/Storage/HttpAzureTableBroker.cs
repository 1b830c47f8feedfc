/*
 * Reads and writes Azure Table storage entities of type T through raw HTTP REST calls rather than
 * the table SDK client. Every public operation builds a request URI from a caller-supplied
 * endpoint, passes the request through ConfigureHeaders and the body or If-Match helpers, and
 * sends it on one shared HttpClient. A non-success status throws after the error is traced. Paged
 * queries read the service's continuation headers and fold the next partition and row keys into
 * one string with CreateContinuationToken; callers split it back with
 * GetTokensFromContinuationToken and pass both parts into the next query.
 */
using System.Globalization;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Web;
using Azure.Data.Tables;
using Torrinix.Graph.Responses;
using Torrinix.Telemetry;

namespace Torrinix.Common.Azure.Storage;

public class HttpAzureTableBroker<T> : IHttpAzureTableBroker<T>, IDisposable where T : ITableEntity
{
    /// <summary>
    /// Prefix of the response headers that carry paging state; it is joined with the two names
    /// below to form the header names GetTokensFromHeaders reads.
    /// </summary>
    private const string ContinuationString = "x-ms-continuation-";
    private const string NextPartitionKeyString = "NextPartitionKey";
    private const string NextRowKeyString = "NextRowKey";
    /// <summary>
    /// Literal separator between the partition and row parts of a combined continuation token. It
    /// is also used as a Regex.Split pattern, which works only because it holds no regex
    /// metacharacters.
    /// </summary>
    private const string TokenJoinString = "TokenJoin";
    private readonly HttpClient httpClient;
    private bool disposed;

    public HttpAzureTableBroker(IHttpClientFactory httpClientFactory)
    {
        // nameof on a generic type yields the name without its type argument, so brokers for every
        // T ask the factory for the same named client configuration.
        httpClient = httpClientFactory.CreateClient(nameof(HttpAzureTableBroker<T>));
    }

    /// <summary>
    ///     Add JSON formatted table entity via a HTTP request with no SDK dependency.
    /// </summary>
    /// <returns></returns>
    public async Task<bool> AddAsync(Uri endpoint, T entity, CancellationToken cancellationToken = default)
    {
        try
        {
            // The endpoint is copied through AbsoluteUri, and the POST goes to the table URI
            // itself rather than to a keyed entity URI.
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));
            var tableUriForAdd = new Uri(endpoint.AbsoluteUri);

            var jsonStringEntity = JsonSerializer.Serialize(entity);
            var request = ConfigureAddHeaders(new HttpRequestMessage(HttpMethod.Post, tableUriForAdd), jsonStringEntity);

            using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            return true;
        }
        catch (Exception e)
        {
            // Each operation logs only the message and then rethrows with the original stack, so
            // on failure callers see an exception and never a false result.
            Telemetry.Telemetry.TrackTrace($"Failed with error: {e.Message}", TorrinixLogLevel.Error);
            throw;
        }
    }

    /// <summary>
    /// Returns null when there is no next partition key, which callers treat as the last page. A
    /// null row key still produces a token, for example "p1" and null give "p1TokenJoin".
    /// </summary>
    public string CreateContinuationToken(string nextPartitionKeyToken, string nextRowKeyToken)
    {
        if (nextPartitionKeyToken is null)
        {
            return null;
        }

        return $"{nextPartitionKeyToken}{TokenJoinString}{nextRowKeyToken}";
    }

    /// <summary>
    ///     Deletes JSON formatted table entity via a HTTP request with no SDK dependency.
    /// </summary>
    /// <returns></returns>
    public async Task<bool> DeleteAsync(Uri endpoint, T entity, CancellationToken cancellationToken = default)
    {
        try
        {
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));
            // The entity key segment is placed in front of the '?' that opens the query, so the
            // endpoint is expected to carry a query string. For "…/T?sig=x" and keys a and b this
            // gives "…/T(PartitionKey='a',RowKey='b')?sig=x". With no '?' the URI is left
            // unchanged.
            var tableUriForAdd = new Uri(endpoint.AbsoluteUri.Replace("?", $"(PartitionKey='{AzureTableEntityHelper.EscapeFilter(entity.PartitionKey)}',RowKey='{AzureTableEntityHelper.EscapeFilter(entity.RowKey)}')?"));

            var request = ConfigureDeleteHeaders(new HttpRequestMessage(HttpMethod.Delete, tableUriForAdd), entity.ETag.ToString());

            using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            return true;
        }
        catch (Exception e)
        {
            Telemetry.Telemetry.TrackTrace($"Failed with error: {e.Message}", TorrinixLogLevel.Error);
            throw;
        }
    }

    /// <summary>
    /// Same as the entity overload, but the keys and ETag are passed in directly, so a delete needs
    /// no loaded entity.
    /// </summary>
    public async Task<bool> DeleteAsync(Uri endpoint, string partitionKey, string rowKey, string eTag, CancellationToken cancellationToken = default)
    {
        try
        {
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));

            var tableUriForAdd = new Uri(endpoint.AbsoluteUri.Replace("?", $"(PartitionKey='{AzureTableEntityHelper.EscapeFilter(partitionKey)}',RowKey='{AzureTableEntityHelper.EscapeFilter(rowKey)}')?"));

            var request = ConfigureDeleteHeaders(new HttpRequestMessage(HttpMethod.Delete, tableUriForAdd), eTag);

            using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            return true;
        }
        catch (Exception e)
        {
            Telemetry.Telemetry.TrackTrace($"Failed with error: {e.Message}", TorrinixLogLevel.Error);
            throw;
        }
    }

    public virtual void Dispose()
    {
        // The flag makes a second Dispose a no-op and lets ThrowIfDisposed detect use after
        // disposal.
        if (disposed) return;

        disposed = true;

        // Dispose of managed resources here.
        httpClient?.Dispose();
    }

    /// <summary>
    ///     Get all entities with default pagesize 50 via a HTTP request with no SDK dependency.
    /// </summary>
    /// <returns><seealso cref="PagedResult{T}" /></returns>
    public async Task<PagedResult<T>> GetAllHttpAsync(Uri endpoint, int? pageSize = 50, string nextPartitionKeyToken = null, string nextRowKeyToken = null, CancellationToken cancellationToken = default)
    {
        // A null filter means GetByFilterAsync adds no $filter, so every entity is paged through.
        return await GetByFilterAsync(endpoint, null, pageSize, nextPartitionKeyToken, nextRowKeyToken, cancellationToken);
    }

    /// <summary>
    /// Get entitries by filter with a select statement and a default pagesize of 50
    /// </summary>
    /// <param name="endpoint"></param>
    /// <param name="select"></param>
    /// <param name="filter"></param>
    /// <param name="pageSize"></param>
    /// <param name="nextPartitionKeyToken"></param>
    /// <param name="nextRowKeyToken"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<PagedResult<T>> GetByFilterAsync(Uri endpoint, string select, string filter, int? pageSize = 50, string nextPartitionKeyToken = null, string nextRowKeyToken = null, CancellationToken cancellationToken = default)
    {
        try
        {
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));

            // Both an omitted argument and an explicit null become 50, so every paged request
            // carries a $top value.
            pageSize ??= 50;

            // The select and filter values are URL-encoded, while the paging tokens below are
            // appended exactly as the service returned them.
            var selectStr = string.IsNullOrEmpty(select) ? null : $"&$select={HttpUtility.UrlEncode(select)}";
            var filterStr = string.IsNullOrEmpty(filter) ? null : $"&$filter={HttpUtility.UrlEncode(filter)}";

            var pageSizeStr = $"&$top={pageSize.Value}";
            var partitionKeyTokenString = string.IsNullOrEmpty(nextPartitionKeyToken) ? null : "&NextPartitionKey=" + nextPartitionKeyToken;
            var rowKeyTokenString = string.IsNullOrEmpty(nextRowKeyToken) ? null : "&NextRowKey=" + nextRowKeyToken;

            // Every part starts with '&', so the endpoint must already have a query string. For
            // example "…?sig=x" with pageSize 10 and no other parts gives "…?sig=x&$top=10".
            var formattedUri = new Uri($"{endpoint.AbsoluteUri}{selectStr}{filterStr}{pageSizeStr}{partitionKeyTokenString}{rowKeyTokenString}");
            var request = ConfigureHeaders(new HttpRequestMessage(HttpMethod.Get, formattedUri));

            using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            // When the response has no continuation headers, both tokens are null and the
            // continuation token becomes null.
            var (newNextPartitionKeyToken, newNextRowKeyToken) = GetTokensFromHeaders(response.Headers);

            var list = GetListFromJson(await response.Content.ReadAsStringAsync());
            var continuationToken = CreateContinuationToken(newNextPartitionKeyToken, newNextRowKeyToken);

            return new PagedResult<T>(list, continuationToken, pageSize);
        }
        catch (Exception e)
        {
            Telemetry.Telemetry.TrackTrace($"Failed with error: {e.Message}", TorrinixLogLevel.Error);
            throw;
        }
    }


    /// <summary>
    /// Get entitries by filter with the paging parameters.
    /// </summary>
    /// <param name="endpoint"></param>
    /// <param name="filter"></param>
    /// <param name="pageSize"></param>
    /// <param name="nextPartitionKeyToken"></param>
    /// <param name="nextRowKeyToken"></param>
    /// <param name="cancellationToken"></param>
    /// <returns><seealso cref="PagedResult{T}"></seealso></returns>
    public async Task<PagedResult<T>> GetByFilterAsync(Uri endpoint, string filter, int? pageSize = 50, string nextPartitionKeyToken = null, string nextRowKeyToken = null, CancellationToken cancellationToken = default)
    {
        // Forwards with a null select, so the response includes all entity properties.
        return await GetByFilterAsync(endpoint, null, filter, pageSize, nextPartitionKeyToken, nextRowKeyToken, cancellationToken);
    }

    /// <summary>
    ///     Provide an Odata Filter to the request to query a subset of entities via a HTTP request with no SDK dependency.
    /// </summary>
    /// <param name="filter">https://docs.microsoft.com/en-us/rest/api/storageservices/Querying-Tables-and-Entities?redirectedfrom=MSDN </param>
    /// <returns>Filtered result <seealso cref="IEnumerable{T}"></seealso></returns>
    public async Task<IEnumerable<T>> GetByFilterAsync(Uri endpoint, string filter, CancellationToken cancellationToken = default)
    {
        // Not paged. Only what the service returns in one response is read, and any continuation
        // headers are ignored.
        return await GetFilteredResultsAsync(endpoint, null, filter, cancellationToken);
    }

    /// <summary>
    /// Provide an Odata Filter to the request to query a subset of entities with a select statement for the response properties via a HTTP request with no SDK dependency.
    /// </summary>
    /// <param name="endpoint"></param>
    /// <param name="select"></param>
    /// <param name="filter"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<IEnumerable<T>> GetByFilterAsync(Uri endpoint, string select, string filter, CancellationToken cancellationToken = default)
    {
        return await GetFilteredResultsAsync(endpoint, select, filter, cancellationToken);
    }

    /// <summary>
    ///     Get all entities of a partition with default pagesize 50 via a HTTP request with no SDK dependency.
    /// </summary>
    /// <returns><seealso cref="PagedResult{T}" /></returns>
    public async Task<PagedResult<T>> GetByPartitionKeyHttpAsync(Uri endpoint, string partitionKey, int? pageSize = 50, string nextPartitionKeyToken = null, string nextRowKeyToken = null, CancellationToken cancellationToken = default)
    {
        // The partition key is escaped before it is quoted in the OData filter, so a key
        // containing a quote does not end the literal early.
        var filterString = $"PartitionKey eq '{AzureTableEntityHelper.EscapeFilter(partitionKey)}'";
        return await GetByFilterAsync(endpoint, filterString, pageSize, nextPartitionKeyToken, nextRowKeyToken, cancellationToken);
    }

    /// <summary>
    ///     Get a single entity via a HTTP request with no SDK dependency.
    /// </summary>
    /// <param name="endpoint"></param>
    /// <param name="partitionKey">Itentity PartitionKey</param>
    /// <param name="rowKey">Itentity RowKey</param>
    /// <param name="cancellationToken"></param>
    /// <returns>The entity, or the default value when none matches.</returns>
    public async Task<T> GetHttpAsync(Uri endpoint, string partitionKey, string rowKey, CancellationToken cancellationToken = default)
    {
        try
        {
            var filterString = $"PartitionKey eq '{AzureTableEntityHelper.EscapeFilter(partitionKey)}' and RowKey eq '{AzureTableEntityHelper.EscapeFilter(rowKey)}'";
            // Named arguments select the paged overload; a null pageSize becomes $top=50 there. A
            // failure inside is traced by that overload and again by the catch below, so it is
            // logged twice.
            var entities = (await GetByFilterAsync(endpoint, filterString, pageSize: null, cancellationToken: cancellationToken)).Results ?? Array.Empty<T>();

            // Returns default(T), which is null for reference types, when no entity matches the
            // keys.
            return entities.FirstOrDefault();
        }
        catch (Exception e)
        {
            Telemetry.Telemetry.TrackTrace($"Failed with error: {e.Message}", TorrinixLogLevel.Error);
            throw;
        }
    }

    public (string partitionKeyToken, string rowKeyToken) GetTokensFromContinuationToken(string continuationToken)
    {
        if (string.IsNullOrEmpty(continuationToken))
        {
            return (null, null);
        }

        // For "p1TokenJoinr1" the split gives ["p1","r1"]. A token with no separator yields only
        // the partition part, and any pieces after the second are dropped.
        var tokenData = Regex.Split(continuationToken, TokenJoinString);

        var nextPartitionKeyToken = tokenData[0];
        // A missing row part becomes an empty string rather than null, which GetByFilterAsync also
        // treats as absent.
        var nextRowKeyToken = tokenData.Count() <= 1 ? string.Empty : tokenData[1];

        return (nextPartitionKeyToken, nextRowKeyToken);
    }

    /// <summary>
    ///     Update JSON formatted table entity via a HTTP request with no SDK dependency.
    /// </summary>
    /// <returns></returns>
    public async Task<bool> UpdateAsync(Uri endpoint, T entity, CancellationToken cancellationToken = default)
    {
        try
        {
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));
            var tableUriForUpdate = new Uri(endpoint.AbsoluteUri.Replace("?", $"(PartitionKey='{AzureTableEntityHelper.EscapeFilter(entity.PartitionKey)}',RowKey='{AzureTableEntityHelper.EscapeFilter(entity.RowKey)}')?"));

            var jsonStringEntity = JsonSerializer.Serialize(entity);
            // PUT on the keyed entity URI replaces the stored entity. The entity's ETag goes into
            // If-Match so the write is tied to the version that was read.
            var request = ConfigureUpdateHeaders(new HttpRequestMessage(HttpMethod.Put, tableUriForUpdate), jsonStringEntity, entity.ETag.ToString());

            using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            return true;
        }
        catch (Exception e)
        {
            Telemetry.Telemetry.TrackTrace($"Failed with error: {e.Message}", TorrinixLogLevel.Error);
            throw;
        }
    }

    internal virtual void ThrowIfDisposed()
    {
        // Uses the runtime type name, so a derived broker reports its own type.
        if (disposed)
            throw new ObjectDisposedException(GetType().FullName);
    }

    private static HttpRequestMessage ConfigureAddHeaders(HttpRequestMessage request, string jsonStringEntity)
    {
        // The shared headers are added first; the JSON body and its content type are then set on
        // the same request object.
        ConfigureHeaders(request);
        request.Content = new StringContent(jsonStringEntity, System.Text.Encoding.UTF8);
        request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

        return request;
    }

    /// <summary>
    /// A null or empty ETag becomes "*", which matches any version, so the delete is no longer tied
    /// to one version.
    /// </summary>
    private static HttpRequestMessage ConfigureDeleteHeaders(HttpRequestMessage request, string eTag)
    {
        ConfigureHeaders(request);
        var eTagValue = string.IsNullOrEmpty(eTag) ? "*" : eTag;
        request.Headers.Add("If-Match", eTagValue);

        return request;
    }

    /// <summary>
    /// Adds the headers shared by every call and returns the same request, so it can wrap the
    /// constructor call inline. x-ms-date uses the "R" (RFC 1123) format in UTC with the invariant
    /// culture.
    /// </summary>
    private static HttpRequestMessage ConfigureHeaders(HttpRequestMessage request)
    {
        request.Headers.Add("ContentType", "application/json");
        request.Headers.Add("Accept-Charset", "UTF-8");
        request.Headers.Add("Accept", "application/json;odata=nometadata");
        request.Headers.Add("DataServiceVersion", "3.0; NetFx");
        request.Headers.Add("MaxDataServiceVersion", "3.0; NetFx");
        request.Headers.Add("x-ms-date", DateTime.UtcNow.ToString("R", CultureInfo.InvariantCulture));

        return request;
    }

    private static HttpRequestMessage ConfigureUpdateHeaders(HttpRequestMessage request, string jsonStringEntity, string eTag)
    {
        ConfigureHeaders(request);
        // The body is set on the same request object that the shared headers were added to.
        request.Content = new StringContent(jsonStringEntity, System.Text.Encoding.UTF8);
        request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

        // The same "*" fallback as in delete applies when the entity has no ETag text.
        var eTagValue = string.IsNullOrEmpty(eTag) ? "*" : eTag;
        request.Headers.Add("If-Match", eTagValue);

        return request;
    }

    /// <summary>
    /// The body must be a JSON object with a "value" array; GetProperty throws when that property
    /// is missing. A null body, or a "value" of JSON null, gives an empty list.
    /// </summary>
    private static IEnumerable<T> GetListFromJson(string json)
    {
        if (json == null)
            return new List<T>(0);

        using var readJson = JsonDocument.Parse(json);

        var jsonBody = readJson.RootElement.GetProperty("value");
        // These options accept numbers sent as JSON strings and enums sent by name.
        var serializerOptions = new JsonSerializerOptions()
        {
            NumberHandling = JsonNumberHandling.AllowReadingFromString,
            Converters = { new JsonStringEnumConverter() }
        };

        return JsonSerializer.Deserialize<List<T>>(jsonBody, serializerOptions) ?? new List<T>(0);
    }

    private static (string newNextPartitionKeyToken, string newNextRowKeyToken) GetTokensFromHeaders(HttpResponseHeaders httpResponseHeaders)
    {
        string newNextPartitionKeyToken = null;
        string newNextRowKeyToken = null;

        // Only the first value of each header is used; a missing header leaves that token null.
        if (httpResponseHeaders.TryGetValues(ContinuationString + NextPartitionKeyString, out IEnumerable<string> partitionBytes))
            newNextPartitionKeyToken = partitionBytes.First();

        if (httpResponseHeaders.TryGetValues(ContinuationString + NextRowKeyString, out IEnumerable<string> rowKeyBytes))
            newNextRowKeyToken = rowKeyBytes.First();

        return (newNextPartitionKeyToken, newNextRowKeyToken);
    }

    /// <summary>
    /// Shares the URI building and error handling of the paged query, but sends no $top and reads
    /// no paging headers.
    /// </summary>
    private async Task<IEnumerable<T>> GetFilteredResultsAsync(Uri endpoint, string select, string filter, CancellationToken cancellationToken = default)
    {
        try
        {
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));

            var selectStr = string.IsNullOrEmpty(select) ? null : $"&$select={HttpUtility.UrlEncode(select)}";
            var filterStr = string.IsNullOrEmpty(filter) ? null : $"&$filter={HttpUtility.UrlEncode(filter)}";

            var formattedUri = new Uri(endpoint.AbsoluteUri + selectStr + filterStr);
            var request = ConfigureHeaders(new HttpRequestMessage(HttpMethod.Get, formattedUri));

            using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();

            return GetListFromJson(await response.Content.ReadAsStringAsync());
        }
        catch (Exception e)
        {
            Telemetry.Telemetry.TrackTrace($"Failed with error: {e.Message}", TorrinixLogLevel.Error);
            throw;
        }
    }
}
