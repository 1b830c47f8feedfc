/*
 * Registers a typed HttpClient for CosmosRestClient with a 180-second timeout, a five-minute
 * handler lifetime and a Polly retry policy, and supplies the request and response helpers that
 * client code builds on. AddOrUpdateHeaders, AddHeaders and the JsonHttpContent constructors copy
 * headers from a NameValueCollection only when IsAllowedRequestHeader accepts the name. Request
 * bodies are serialized IJsonSerialize values wrapped by JsonHttpContent and handed out as
 * StreamContent. ToJsonAsync turns responses into JsonDocument and maps failed statuses to
 * RequestException, and BuildFilterQuery renders key/value predicates as a $filter string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Client.Authentication;
using Torrinix.Graph;
using Torrinix.Graph.ResourceTokens;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Polly;
using Polly.Extensions.Http;

namespace Torrinix.Client.Graph
{
    public static class CosmosRestClientExtensions
    {
        /// <summary>
        /// Returns the same collection so registrations can chain. The policy handler sits in the
        /// typed client's handler pipeline, so retries of a transient failure happen inside a
        /// single SendAsync call.
        /// </summary>
        public static IServiceCollection AddCosmosRestHttpClient(this IServiceCollection services)
        {
            void ConfigureClient(HttpClient client)
            {
                client.Timeout = TimeSpan.FromSeconds(180);
            }

            return services
                .AddHttpClient<CosmosRestClient>(ConfigureClient)
                .SetHandlerLifetime(TimeSpan.FromMinutes(5)) // Sets the lifetime of the underlying HttpMessageHandler
                .AddPolicyHandler(GetCosmosRetryPolicy()).Services;
        }

        private static IAsyncPolicy<HttpResponseMessage> GetCosmosRetryPolicy()
        {
            var jitterer = new Random();

            // HandleTransientHttpError covers HttpRequestException, 5xx and 408 responses. Up to
            // six retries follow the first try, each waiting 2^attempt seconds plus 0–99 ms of
            // jitter: attempt 1 waits about 2 s, attempt 6 about 64 s, about 126 s in all before
            // jitter. The client's 180-second Timeout spans all of these attempts.
            return HttpPolicyExtensions
                .HandleTransientHttpError()
                .WaitAndRetryAsync(6, retryAttempt =>
                    TimeSpan.FromSeconds(Math.Pow(2, retryAttempt))
                    + TimeSpan.FromMilliseconds(jitterer.Next(0, 100)));
        }

        /// <summary>
        /// Replaces the primary handler with one that allows four connections per processor to each
        /// server, e.g. 32 on an 8-core machine.
        /// </summary>
        private static void GetCosmosDelegatingHandler(HttpMessageHandlerBuilder builder)
        {
            builder.PrimaryHandler = new HttpClientHandler
            {
                MaxConnectionsPerServer = Environment.ProcessorCount * 4,
            };
        }

        /// <summary>
        /// Copies each allowed header onto the request, removing any existing value first so the
        /// new value replaces rather than joins it. A key holding several values arrives as one
        /// comma-joined string from the indexer. Null keys and rejected names are skipped, and a
        /// null collection leaves the request untouched.
        /// </summary>
        internal static HttpRequestMessage AddOrUpdateHeaders(
            this HttpRequestMessage httpRequestMessage,
            System.Collections.Specialized.NameValueCollection headers = null)
        {
            if (headers != null)
            {
                foreach (var key in headers)
                {
                    if (key is not string header
                        || !IsAllowedRequestHeader(header))
                    {
                        continue;
                    }

                    if (httpRequestMessage.Headers.TryGetValues(header, out _))
                    {
                        httpRequestMessage.Headers.Remove(header);
                    }

                    httpRequestMessage.Headers.TryAddWithoutValidation(header, headers[header]);
                }
            }

            return httpRequestMessage;
        }

        /// <summary>
        /// Like AddOrUpdateHeaders but without the removal, so a header already on the request
        /// gains the new value alongside the old one.
        /// </summary>
        private static HttpRequestMessage AddHeaders(
            this HttpRequestMessage httpRequestMessage,
            System.Collections.Specialized.NameValueCollection headers = null)
        {
            if (headers != null)
            {
                foreach (var key in headers)
                {
                    if (key is not string header
                        || !IsAllowedRequestHeader(header))
                    {
                        continue;
                    }

                    httpRequestMessage.Headers.TryAddWithoutValidation(header, headers[header]);
                }
            }

            return httpRequestMessage;
        }

        private static async Task<ICollection<T>> ToCollectionAsync<T>(this IAsyncEnumerable<T> values)
        {
            var list = new List<T>();
            await foreach (var item in values)
            {
                list.Add(item);
            }

            return list;
        }

        private static string BuildFilterQuery(System.Collections.Specialized.NameValueCollection predicates)
        {
            // Null or empty predicates yield null, not an empty $filter string.
            if (predicates is not null && predicates.Count > 0)
            {
                var sb = new StringBuilder();
                bool first = true;
                foreach (string key in predicates.AllKeys)
                {
                    // Doubling single quotes escapes them inside the quoted literal. A null value
                    // stays null and AppendFormat renders it as empty, giving key eq ''.
                    string value = predicates[key]?.Replace("'", "''");
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        sb.Append(" and ");
                    }

                    sb.AppendFormat(CultureInfo.InvariantCulture, "{0} eq '{1}'", key, value);
                }
                // For name=O'Neil and kind=a the result is $filter=name eq 'O''Neil' and kind eq
                // 'a'; keys are inserted unescaped.
                return "$filter=" + sb.ToString();
            }

            return null;
        }

        internal static async Task<JsonDocument> ToJsonAsync(
            this HttpResponseMessage httpResponse)
        {
            // 204 and 304 carry no body, so they return null before the content is read, and
            // callers must handle a null document.
            switch (httpResponse.StatusCode)
            {
                case HttpStatusCode.NoContent:
                case HttpStatusCode.NotModified:
                    return null;
            }

            using (var readStreamTask = await httpResponse.Content.ReadAsStreamAsync().ConfigureAwait(false))
            {
                // A 2xx status parses the stream. Any other status throws RequestException without
                // reading the body. In both cases the using block disposes the stream.
                if (httpResponse.IsSuccessStatusCode)
                {
                    return await readStreamTask.ToJsonAsync().ConfigureAwait(false);
                }

                throw RequestException.Failed(httpResponse.StatusCode, nameof(ToJsonAsync));
            }
        }

        internal static bool TryGetValue(
            this HttpResponseHeaders headers,
            string name,
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out string value)
        {
            if (headers.TryGetValues(name, out var values))
            {
                // Single throws InvalidOperationException when the header carries more than one
                // value.
                value = values.Single();
                return true;
            }

            value = null;
            return false;
        }

        internal static HttpContent AsHttpContent(
            this IJsonSerialize resource,
            MediaTypeHeaderValue contentType = null,
            System.Collections.Specialized.NameValueCollection requestHeaders = null)
        {
            // The wrapper is converted to its StreamContent through the implicit operator, so only
            // that content reaches the caller.
            return (StreamContent)new JsonHttpContent(resource, contentType, requestHeaders);
        }
        /// <summary>
        /// Overload for a sequence, serialized through ToCosmosParameterStream instead of ToStream.
        /// </summary>
        internal static HttpContent AsCosmosParameter(
            this IEnumerable<IJsonSerialize> resource,
            MediaTypeHeaderValue contentType = null,
            System.Collections.Specialized.NameValueCollection requestHeaders = null)
        {
            return (StreamContent)new JsonHttpContent(resource, contentType, requestHeaders);
        }

        private static Task<HttpResponseMessage> GetAsync(
            this HttpClient client,
            Uri uri,
            System.Collections.Specialized.NameValueCollection additionalHeaders = null,
            CancellationToken cancellationToken = default)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            // ResponseHeadersRead completes the task once headers arrive, leaving the body to be
            // streamed by the caller.
            using (var request = new HttpRequestMessage(System.Net.Http.HttpMethod.Get, uri).AddHeaders(additionalHeaders))
            {
                return client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            }
        }

        private static Task<HttpResponseMessage> DeleteAsync(
            this HttpClient client,
            Uri uri,
            System.Collections.Specialized.NameValueCollection additionalHeaders = null)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            using (HttpRequestMessage requestMessage = new HttpRequestMessage(System.Net.Http.HttpMethod.Delete, uri))
            {
                if (additionalHeaders != null)
                {
                    foreach (string key in additionalHeaders.AllKeys)
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            // Unlike AddHeaders, names are not checked by IsAllowedRequestHeader,
                            // and Headers.Add validates them, so a malformed or content-only
                            // header throws here. Null or empty keys are skipped.
                            requestMessage.Headers.Add(key, additionalHeaders[key]);
                        }
                    }
                }

                // No cancellation token is passed, so only the client's timeout can end this send
                // early.
                return client.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
            }
        }

        /// <summary>
        /// Owns the serialized JSON stream and the StreamContent built over it. Allowed headers go
        /// onto the content's headers and the add result is discarded, so a header that collection
        /// rejects is silently dropped.
        /// </summary>
        public sealed class JsonHttpContent : IDisposable
        {
            private readonly Torrinix.Text.Json.JsonSerializeExtensions.JsonStream stm;
            private bool disposed;
            public JsonHttpContent(IEnumerable<IJsonSerialize> resource, System.Net.Http.Headers.MediaTypeHeaderValue contentType = null, System.Collections.Specialized.NameValueCollection requestHeaders = null)
            {
                // stm keeps the serialized stream so Dispose can release it together with the
                // content.
                stm = resource.ToCosmosParameterStream();
                StreamContent = new StreamContent(stm);
                StreamContent.Headers.ContentType = contentType ?? new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

                if (requestHeaders is not null)
                {
                    foreach (var key in requestHeaders.Keys)
                    {
                        if (key is not string header || !IsAllowedRequestHeader(header))
                        {
                            continue;
                        }

                        _ = StreamContent.Headers.TryAddWithoutValidation(header, requestHeaders[header]);
                    }
                }
            }

            public JsonHttpContent(IJsonSerialize resource, System.Net.Http.Headers.MediaTypeHeaderValue contentType = null, System.Collections.Specialized.NameValueCollection requestHeaders = null)
            {
                stm = resource.ToStream();
                StreamContent = new StreamContent(stm);
                StreamContent.Headers.ContentType = contentType ?? new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

                if (requestHeaders is not null)
                {
                    foreach (var key in requestHeaders.Keys)
                    {
                        if (key is not string header || !IsAllowedRequestHeader(header))
                        {
                            continue;
                        }

                        _ = StreamContent.Headers.TryAddWithoutValidation(header, requestHeaders[header]);
                    }
                }
            }

            public StreamContent StreamContent { get; }


            public static implicit operator StreamContent(JsonHttpContent value)
            {
                return value.StreamContent;
            }

            /// <summary>
            /// The disposed flag turns repeated calls into no-ops. The stream is disposed before
            /// the StreamContent that reads it.
            /// </summary>
            public void Dispose()
            {
                if (disposed)
                {
                    return;
                }

                disposed = true;
                this.stm.Dispose();
                StreamContent.Dispose();
            }
        }

        private static bool IsAllowedRequestHeader(string headerName)
        {
            // Any name beginning with x-ms passes, compared case-insensitively, e.g. x-ms-date or
            // X-MS-Version.
            if (headerName.StartsWith("x-ms", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // The switch compares exactly and case-sensitively: authorization matches only in
            // lower case, and the other names must match the casing shown.
            switch (headerName)
            {
                //Required to perform authentication at cosmos
                case "authorization":

                //Client request headers
                case "Host":
                case "User-Agent":

                //Required for if-match/if-none-match condition
                case "If-Match":
                case "If-None-Match":
                case "If-Modified-Since":
                case "If-Unmodified-Since":
                case "If-Range":
                    return true;

                default:
                    return false;
            }
        }
    }
}
