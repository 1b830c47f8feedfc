/*
 * Hands out resource tokens for graph requests, fetching them through TorrinixClientContext and
 * keeping them in one of two caches. Query tokens live in a ConcurrentDictionary keyed by
 * container and partition and are refetched when IsExpired reports so. Tokens for other HTTP
 * methods live in a MemoryCache keyed by method, container, partition and resource id, with
 * lifetimes taken from the response. A response without a Token becomes a RequestException built
 * from its Error, and failures are recorded on a telemetry operation before being rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Threading.Tasks;
using Torrinix.Client;
using Torrinix.Client.Authentication;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.ResourceTokens;
using Torrinix.Graph.Responses;
using Torrinix.Telemetry;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using HttpMethod = Torrinix.Graph.HttpMethod;

namespace Torrinix.Client.Graph
{
    internal class GraphTokenCache
    {
        private readonly TorrinixClientContext context;
        /// <summary>
        /// Keyed by query/{container}/{partition}. The query itself is not part of the key, so one
        /// token serves every query against that partition.
        /// </summary>
        private readonly ConcurrentDictionary<string, ResourceTokenResponseMessage> tokens = new ConcurrentDictionary<string, ResourceTokenResponseMessage>();
        /// <summary>
        /// Holds method tokens, each entry expiring as set in the factory below.
        /// </summary>
        private readonly MemoryCache tokenCache = new MemoryCache(new MemoryCacheOptions());

        public GraphTokenCache(TorrinixClientContext context)
        {
            this.context = context;
        }

        public async ValueTask<IResourceToken> AcquireTokenAsync(GraphContainer container, IQuerySpec query, string partition)
        {
            using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<RestGraph>();
            try
            {
                string path = $"query/{container}/{partition}";
                if (tokens.TryGetValue(path, out var cachedToken))
                {
                    if (cachedToken.IsExpired())
                    {
                        var tokenQueryResponse = await QueryRequestMessageAsync().ConfigureAwait(false);
                        // TryUpdate replaces the entry only if it still holds the expired token
                        // read above. If another caller refreshed it first, that token stays
                        // cached and this fetched one is just returned.
                        tokens.TryUpdate(path, tokenQueryResponse, cachedToken);
                        return (tokenQueryResponse.Token ?? throw RequestException.ForError(tokenQueryResponse.Error));
                    }
                    else
                    {
                        return new QueryResourceToken(cachedToken.Token ?? throw RequestException.ForError(cachedToken.Error), query);
                    }
                }
                else
                {
                    var tokenQueryResponse = await QueryRequestMessageAsync().ConfigureAwait(false);
                    // TryAdd keeps whichever token was stored first when two callers miss at once;
                    // the other caller still returns its own fetched token.
                    tokens.TryAdd(path, tokenQueryResponse);
                    return tokenQueryResponse.Token ?? throw RequestException.ForError(tokenQueryResponse.Error);
                }
            }
            catch (Exception ex)
            {
                operation.TrackException(ex);
                // A bare throw keeps the original stack trace after telemetry records the
                // exception.
                throw;
            }

            Task<ResourceTokenResponseMessage> QueryRequestMessageAsync()
            {
                return context.QueryRequestMessageAsync(container, partition, query);
            }
        }

        public async ValueTask<IResourceToken> AcquireTokenAsync(HttpMethod httpMethod, GraphContainer container, string partition, Guid? resourceId)
        {
            using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<RestGraph>();
            try
            {
                // A null resourceId leaves the last segment empty, e.g.
                // Post/{container}/{partition}/.
                string path = $"{httpMethod}/{container}/{partition}/{resourceId}";
                var token = await this.tokenCache.GetOrCreateAsync(path, async entry =>
                {
                    var response = await GetTokenAsync(httpMethod, container, partition, resourceId)
                        .ConfigureAwait(false);
                    var token = response.Token ?? throw RequestException.ForError(response.Error);

                    // The lifetime is Expiration seconds; a missing or zero value expires the
                    // entry at once, so the token serves this call only.
                    _ = response.Expiration > 0
                        ? entry.SetAbsoluteExpiration(TimeSpan.FromSeconds(response.Expiration.Value))
                        : entry.SetAbsoluteExpiration(DateTimeOffset.UtcNow);
                    return token;
                }).ConfigureAwait(false);

                // A null token is reported as 403 Forbidden, naming the cache key.
                return token ?? throw RequestException.ForError(new RequestError($"Unable to get token for {path}", HttpStatusCode.Forbidden));
            }
            catch (Exception ex)
            {
                operation.TrackException(ex);
                throw;
            }
        }

        private Task<ResourceTokenResponseMessage> GetTokenAsync(HttpMethod httpMethod, GraphContainer container, string partition, Guid? resourceId)
        {
            // Delete, Get, Put and Patch need a resource id and throw ArgumentNullException when
            // it is null. Post needs only container and partition. Any other method yields a task
            // faulted with NotImplementedException, which surfaces when awaited.
            return httpMethod switch
            {
                HttpMethod.Delete => context.DeleteRequestMessageAsync(container, partition, resourceId ?? throw new ArgumentNullException(nameof(resourceId))),
                HttpMethod.Get => context.GetRequestMessageAsync(container, partition, resourceId ?? throw new ArgumentNullException(nameof(resourceId))),
                HttpMethod.Put => context.PutRequestMessageAsync(container, partition, resourceId ?? throw new ArgumentNullException(nameof(resourceId))),
                HttpMethod.Patch => context.PatchRequestMessageAsync(container, partition, resourceId ?? throw new ArgumentNullException(nameof(resourceId))),
                HttpMethod.Post => context.PostRequestMessageAsync(container, partition),
                _ => Task.FromException<ResourceTokenResponseMessage>(new NotImplementedException()),
            };
        }

        /// <summary>
        /// Rebinds a cached query token to the caller's query, reusing the cached token's headers,
        /// method and URI.
        /// </summary>
        private class QueryResourceToken : IResourceToken
        {
            public QueryResourceToken(IResourceToken original, IQuerySpec query)
            {
                Headers = original.Headers;
                Method = original.Method;
                Uri = original.Uri;
                Query = query;
            }

            public IHttpHeaders Headers { get; }

            public HttpMethod Method { get; }

            public IQuerySpec Query { get; }

            public Uri Uri { get; }

            public bool Equals(IResourceToken other)
            {
                throw new NotImplementedException();
            }

            public void ToJson(System.Text.Json.Utf8JsonWriter writer)
            {
                throw new NotImplementedException();
            }

            ValueTask IXmlSerialize.ToXmlAsync(System.Xml.XmlWriter writer)
            {
                throw new NotImplementedException();
            }

            ValueTask IXmlSerialize.WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
            {
                throw new NotImplementedException();
            }

            ValueTask IXmlSerialize.WriteXmlElementsAsync(System.Xml.XmlWriter writer)
            {
                throw new NotImplementedException();
            }
        }
    }
}
