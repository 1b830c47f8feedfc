using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading.Tasks;

namespace Torrinix.Graph
{
    /// <summary>
    /// Defines a request based on the provided client. At a minimum, a request will have the base Uri to make a request.
    /// Different methods (Get, Post, Patch, Delete) can are exposed. A request exposes the methods available on a resource.
    /// For example, in Office 365 if you have mail resource <see cref="IBaseClient"/> client = @"https://api.office.com/v2.0", to get to the
    /// Post resource your request URI would be https://api.office.com/v2.0/posts. You can also extend the segments to include
    /// _id -&gt; 5 and _op -&gt; publish where the request would look like this: https://api.office.com/v2.0/posts/5/publish.
    /// A request contains the logic to map generated SDKs to performing REST operations. Usually, an <see cref="IBaseClient"/>
    /// is initialized and then an <see cref="IRequestBuilder"/> is initialized with the client. From there, one or more n
    /// <see cref="Option"/>s are added and finally, the entity to insert or update.
    /// For example, 
    /// <c>client.AppendSegmentToRequest("CUSTOM URL")</c>
    /// <c>.SetQueryOption(new SetQueryOption(“startTime”,45));</c>
    /// <c>.WithStartTime(45);</c>
    /// sets the custom URL and then sets query string parameter for the Web API call.
    /// </summary>
    public class BaseRequest : IBaseRequest
    {
        /// <summary>
        /// Creates a new base request.
        /// </summary>
        /// <param name="requestSegments">The base URL for the request.</param>
        /// <param name="client">The base client instance.</param>
        /// <param name="options">The options associated with the request.</param>
        public BaseRequest(IRequestSegments requestSegments, IBaseClient client, IEnumerable<Option>? options = null)
        {
            this.RequestSegments = requestSegments;
            this.Client = client;
            if (options != null)
            {
                // Only HeaderOption and QueryOption instances are kept; other Option kinds are
                // ignored. The casts rely on both lists being created as List.
                var headerOptions = options.OfType<HeaderOption>();
                if (headerOptions != null)
                {
                    ((List<HeaderOption>)this.Headers).AddRange(headerOptions);
                }
                var queryOptions = options.OfType<QueryOption>();
                if (queryOptions != null)
                {
                    ((List<QueryOption>)this.QueryOptions).AddRange(queryOptions);
                }
            }
        }

        /// <summary>
        /// The base client instance.
        /// </summary>
        public IBaseClient Client { get; }

        public IRequestSegments RequestSegments { get; }

        /// <summary>
        /// The collection of <see cref="HeaderOption"/> for the request.
        /// </summary>
        public IList<HeaderOption> Headers { get; } = new List<HeaderOption>();

        /// <summary>
        /// The collection of <see cref="QueryOption"/> for the request.
        /// </summary>
        public IList<QueryOption> QueryOptions { get; } = new List<QueryOption>();
        

        /// <summary>
        /// Issues the POST request.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="valueToAdd">The object to add to the client.</param>
        /// <param name="serializer">The serializer to use when serializing the POST content.</param>
        /// <returns>An awaitable of the object in the response.</returns>
        public async Task<T?> AddAsync<T>(T valueToAdd, IHttpContentSerializer<T?> serializer, CancellationToken cancellationToken) where T : class
        {
            // The URL is resolved on each call, before any content is serialized.
            var requestUrl = Guard.Verify.IsNotEmptyOrNull(await this.RequestSegments.GetRequestUrlAsync().ConfigureAwait(false), "Uri");

            // The using declaration disposes the request message, and its Content, when the method
            // returns.
            using var requestMessage = new HttpRequestMessage(HttpMethod.Post, this.AppendQueryOptions(requestUrl));
            // The content is serialized with the client's ContentType, the same type that
            // AddHeaders puts in Accept.
            requestMessage.Content = await serializer.SerializeAsync(valueToAdd, this.Client.ContentType).ConfigureAwait(false);
            this.AddHeaders(requestMessage);

            // ResponseContentRead buffers the whole body before SendAsync returns, so the
            // serializer reads a complete response.
            var response = await this.Client.HttpProvider.SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);

            return await serializer.DeserializeAsync(response).ConfigureAwait(false);
        }

        /// <summary>
        /// Issues the DELETE request.
        /// </summary>
        /// <returns></returns>
        public virtual async Task DeleteAsync(CancellationToken cancellationToken)
        {
            var requestUrl = Guard.Verify.IsNotEmptyOrNull(await this.RequestSegments.GetRequestUrlAsync().ConfigureAwait(false), "Uri");

            using var requestMessage = new HttpRequestMessage(HttpMethod.Delete, this.AppendQueryOptions(requestUrl));
            this.AddHeaders(requestMessage);

            // The response is neither inspected nor returned here.
            await this.Client.HttpProvider.SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Issues a GET request.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>A task that when resolved is the response object</returns>
        public virtual async Task<T?> GetAsync<T>(IHttpContentSerializer<T> serializer, CancellationToken cancellationToken) where T : class
        {
            // Unlike AddAsync and UpdateAsync, this serializer is typed T, not T?.
            var requestUrl = Guard.Verify.IsNotEmptyOrNull(await this.RequestSegments.GetRequestUrlAsync().ConfigureAwait(false), "Uri");

            using var requestMessage = new HttpRequestMessage(HttpMethod.Get, this.AppendQueryOptions(requestUrl));
            this.AddHeaders(requestMessage);

            var response = await this.Client.HttpProvider.SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);

            return await serializer.DeserializeAsync(response).ConfigureAwait(false);
        }

        /// <summary>
        /// Issues a PUT async request.
        /// </summary>
        /// <param name="valueToUpdate">The object to update.</param>
        /// <param name="serializer">The serializer to use when serializing the content.</param>
        /// <returns>An awaitable of the deserialized response.</returns>
        public virtual async Task<T?> UpdateAsync<T>(T valueToUpdate, IHttpContentSerializer<T?> serializer, CancellationToken cancellationToken)
            where T : class
        {
            var requestUrl = Guard.Verify.IsNotEmptyOrNull(await this.RequestSegments.GetRequestUrlAsync().ConfigureAwait(false), "Uri");

            // Same flow as AddAsync, but with PUT.
            using var requestMessage = new HttpRequestMessage(HttpMethod.Put, this.AppendQueryOptions(requestUrl));
            requestMessage.Content = await serializer.SerializeAsync(valueToUpdate, this.Client.ContentType).ConfigureAwait(false);
            this.AddHeaders(requestMessage);

            var response = await this.Client.HttpProvider.SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false);

            return await serializer.DeserializeAsync(response).ConfigureAwait(false);
        }
        
        
        protected string ToJsonFilter<T>(Expression<Func<T, bool>> filterExpression) where T : class
        {
            return string.Empty;
        }

        private string AppendQueryOptions(string requestUrl)
        {
            if (!this.QueryOptions.Any())
                return requestUrl;

            var query = string.Join("&", this.QueryOptions.Select(q => $"{q.Name}={q.Value}"));
            return requestUrl + (requestUrl.Contains('?') ? "&" : "?") + query;
        }

        /// <summary>
        /// The Accept header is replaced by the client's ContentType, and custom headers are
        /// appended after it. HttpRequestHeaders.Add throws for content headers such as
        /// Content-Type or for invalid values.
        /// </summary>
        private void AddHeaders(HttpRequestMessage requestMessage)
        {
            // Clear the default Accept type as it includes XML, Atom, and HTML even though they are not supported
            requestMessage.Headers.Accept.Clear();
            requestMessage.Headers.Accept.Add(new(this.Client.ContentType));

            // ForEach needs the concrete List, so this relies on Headers being created as List.
            if (this.Headers.Any())
                ((List<HeaderOption>)this.Headers).ForEach(h => requestMessage.Headers.Add(h.Name, h.Value));
        }
    }
}
