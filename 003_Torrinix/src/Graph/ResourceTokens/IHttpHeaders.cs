using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Graph.ResourceTokens;

/// <summary>
/// Represents HTTP headers used for resource token requests and responses.
/// Provides a strongly-typed interface for Azure Cosmos DB headers.
/// </summary>
public interface IHttpHeaders : IGraphSerializable
{
    /// <summary>
    /// Gets the authorization header containing the resource token.
    /// The token must be properly encoded using HttpUtility.UrlEncode.
    /// </summary>
    [JsonPropertyName("authorization")]
    string Authorization { get; }

    /// <summary>
    /// Gets the item count header, indicating the number of items in a response.
    /// Available with REST API versions 2015-12-16 and later.
    /// </summary>
    [JsonPropertyName("x-ms-item-count")]
    string ItemCount { get; }

    /// <summary>
    /// Gets the continuation token header for paginated responses.
    /// Available with REST API versions 2016-07-11 and later.
    /// </summary>
    [JsonPropertyName("x-ms-continuation")]
    string ContinuationToken { get; }

    /// <summary>
    /// Gets the header indicating whether the request is a query rather than a GET request.
    /// Value must be in lower case and is used to distinguish query requests from read requests.
    /// </summary>
    [JsonPropertyName("x-ms-documentdb-isquery")]
    string IsQuery { get; }

    /// <summary>
    /// Gets the partition key header, containing a serialized JSON array of the partition key.
    /// Required on all requests targeting non-singleton resources in partitioned collections.
    /// </summary>
    [JsonPropertyName("x-ms-documentdb-partitionkey")]
    string PartitionKey { get; }

    /// <summary>
    /// Gets the preference header for controlling response content.
    /// Common values: "return=representation" or "return=minimal".
    /// </summary>
    [JsonPropertyName("Prefer")]
    string Prefer { get; }

    /// <summary>
    /// Gets the API version header, indicating the REST API version to use.
    /// Must be 2015-12-16 or newer to receive resource tokens.
    /// </summary>
    [JsonPropertyName("x-ms-version")]
    string Version { get; }

    /// <summary>
    /// Gets the RFC 1123 date header for the request.
    /// If both Date and x-ms-date headers are present, x-ms-date is used for authentication.
    /// </summary>
    [JsonPropertyName("x-ms-date")]
    string XDate { get; }

    /// <summary>
    /// Gets the resource token expiry header in seconds after the first token is used.
    /// Controls how long the resource token remains valid for continuation requests.
    /// </summary>
    [JsonPropertyName("x-ms-documentdb-expiry-seconds")]
    string ResourceTokenExpiry { get; }

    /// <summary>
    /// Static HTTP header name constants used for Azure Cosmos DB resource token requests.
    /// These constants ensure consistent header naming throughout the application.
    /// </summary>
    public class HttpHeaders
    {
        /// <summary>
        /// The authorization header name containing the resource token.
        /// Value must be properly encoded using HttpUtility.UrlEncode.
        /// </summary>
        public const string Authorization = "authorization";

        /// <summary>
        /// The item count header name for indicating the number of items in a response.
        /// Supported with REST API versions 2015-12-16 and later.
        /// </summary>
        public const string ItemCount = "x-ms-item-count";

        /// <summary>
        /// The continuation token header name for paginated response support.
        /// Supported with REST API versions 2016-07-11 and later.
        /// </summary>
        public const string Continuation = "x-ms-continuation";

        /// <summary>
        /// The query indicator header name for distinguishing query requests from read requests.
        /// Value must be lower case.
        /// </summary>
        public const string IsQuery = "x-ms-documentdb-isquery";

        /// <summary>
        /// The partition key header name for specifying the target partition.
        /// Contains a serialized JSON array with a single partition key.
        /// </summary>
        public const string PartitionKey = "x-ms-documentdb-partitionkey";

        /// <summary>
        /// The preference header name for controlling response content.
        /// Common values: "return=representation" or "return=minimal".
        /// </summary>
        public const string Prefer = "Prefer";

        /// <summary>
        /// The API version header name for specifying the REST API version.
        /// Must be 2015-12-16 or newer for resource token support.
        /// </summary>
        public const string Version = "x-ms-version";

        /// <summary>
        /// The date header name for the request (x-ms-date variant).
        /// Used for authentication when both Date and x-ms-date are present.
        /// </summary>
        public const string XDate = "x-ms-date";

        /// <summary>
        /// The resource token expiry header name for controlling continuation request validity.
        /// Specifies expiration time in seconds after the first token is used.
        /// </summary>
        public const string ResourceTokenExpiry = "x-ms-documentdb-expiry-seconds";
    }
}
