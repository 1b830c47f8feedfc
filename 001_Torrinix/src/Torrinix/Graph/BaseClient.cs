using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Torrinix.Graph
{
    /// <summary>
    /// This class defines an <see cref="IBaseClient"/> which represents a client for
    /// accessing an API. This is the base implementation for all clients.
    /// </summary>
    public class BaseClient : IBaseClient, IBaseRequestBuilder
    {
        /// <summary>
        /// The default timeout value of <see cref="BaseClient"/>.
        /// </summary>
        /// <remarks>
        /// The Default timeout for <see cref="HttpClient"/> is 100 seconds.
        /// </remarks>
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(100);
        /// <summary>
        /// Created once in the constructor and shared by every AppendSegmentToRequest call on this
        /// client.
        /// </summary>
        private readonly IRequestSegments requestSegments;

        /// <summary>
        /// Constructs a new <see cref="BaseClient"/>
        /// </summary>
        /// <param name="baseUrl">The base service URL. For example: "https://graph.microsoft.com/v1.0" </param>
        /// <param name="authenticationProvider">The authentication provider for authenticating request messages.</param>
        /// <param name="httpClient">The HTTP client for sending requests.</param>
        /// <param name="contentType">The content type to use for request and response messages.  If not specified, JSON will be used.</param>
        public BaseClient(
            string baseUrl,
            IAuthenticationProvider authenticationProvider,
            HttpClient? httpClient = null,
            string? contentType = null)
        {
            if (baseUrl[^1] != '/') baseUrl += "/";
            this.BaseUrl = baseUrl;
            // A supplied HttpClient is used as given. Only a client created here gets the timeout,
            // base address and no-cache headers.
            this.HttpProvider = new SimpleHttpProvider(httpClient ?? CreateHttpClient(baseUrl), authenticationProvider);
            // This value is also sent as the only Accept type on every request, through
            // BaseRequest.AddHeaders.
            this.ContentType = contentType ?? "application/json";
            
            this.requestSegments = Torrinix.Graph.RequestSegments.Root(this, string.Empty);
        }
        
        /// <summary>
        /// The base service URL.
        /// </summary>
        public string BaseUrl { get; }

        /// <summary>
        /// The client is its own Client, so builders created from it share the same HttpProvider
        /// and ContentType.
        /// </summary>
        public IBaseClient Client => this;

        /// <summary>
        /// Returns the <see cref="IHttpProvider"/> used for sending HTTP requests and receiving HTTP responses.
        /// </summary>
        public IHttpProvider HttpProvider { get; private set; }
        
        /// <summary>
        /// The content type to use for request and response messages.
        /// </summary>
        public string ContentType { get; }

        public IRequestSegments RequestSegments => requestSegments;

        public IRequestSegments AppendSegmentToRequest(string urlSegment)
            => this.requestSegments.AppendSegmentToRequest(this, urlSegment);

        /// <summary>
        /// Returns the segment unchanged, completing synchronously. Subclasses override this to map
        /// a segment to another value.
        /// </summary>
        public virtual ValueTask<string> ResolveDynamicSegmentAsync(string segment) => new (segment);

        /// <summary>
        /// Create a new HttpClient
        /// </summary>
        /// <param name="baseUrl">Base URL of the service.</param>
        /// <returns>A new HttpClient for use sending or receiving requests.</returns>
        private static HttpClient CreateHttpClient(string baseUrl)
        {
            // NoCache and NoStore are sent on every request through this client. The 100-second
            // timeout is set explicitly rather than left to HttpClient.
            return new HttpClient
            {
                Timeout = DefaultTimeout,
                BaseAddress = new Uri(baseUrl),
                DefaultRequestHeaders =
                {
                    CacheControl = new CacheControlHeaderValue
                    {
                        NoCache = true,
                        NoStore = true
                    }
                }
            };
        }
    }
}
