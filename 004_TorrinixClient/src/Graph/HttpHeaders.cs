/*
 * Holds HTTP header names as constant strings. Standard headers sit next to x-ms- prefixed headers
 * for continuation, paging, partition keys and query flags. HTTP header names are
 * case-insensitive, so the mixed casing does not affect matching.
 */
namespace Torrinix.Client.Graph;

internal static class HttpHeaders
{
    public const string Authorization = "authorization";
    public const string ContentType = "Content-Type";
    public const string Continuation = "x-ms-continuation";
    public const string EnableCrossPartitionQuery = "x-ms-documentdb-query-enablecrosspartition";
    public const string ETag = "etag";
    public const string Host = "Host";
    public const string HttpDate = "date";
    public const string IfMatch = "If-Match";
    public const string IfModifiedSince = "If-Modified-Since";
    public const string IfNoneMatch = "If-None-Match";
    public const string IfRange = "If-Range";
    public const string IfUnmodifiedSince = "If-Unmodified-Since";
    public const string ItemCount = "x-ms-item-count";
    /// <summary>
    /// The constant is called PageSize, but the header it names is the maximum item count.
    /// </summary>
    public const string PageSize = "x-ms-max-item-count";
    public const string PartitionKey = "x-ms-documentdb-partitionkey";
    public const string Prefer = "Prefer";
    /// <summary>
    /// Names the header that flags a request body as a query.
    /// </summary>
    public const string Query = "x-ms-documentdb-isquery";
    public const string UserAgent = "User-Agent";
    public const string Version = "x-ms-version";
    public const string XDate = "x-ms-date";
}
