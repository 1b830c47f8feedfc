/*
 * Sends HTTP requests through an injected HttpClient after authenticating each one, and turns
 * transport and status failures into RequestException. SendAsync authenticates, then sends through
 * SendRequestAsync, which maps thrown exceptions. On a non-success status it buffers the body,
 * tries to read a JSON error and throws. Successful responses go back undisposed to the caller.
 */
using System.Net;
using System.Net.Http;
using Torrinix.Text.Json;
using Microsoft.Graph;

namespace Torrinix.Graph
{
    /// <summary>
    /// The raw http provider.
    /// </summary>
    public sealed class SimpleHttpProvider : IHttpProvider
    {
        private readonly IAuthenticationProvider authenticationProvider;
        /// <summary>
        /// OverallTimeout reads and writes this client's Timeout directly, so the setting covers
        /// every request sent through it.
        /// </summary>
        private readonly HttpClient httpClient;

        /// <summary>
        /// Instantiates a new SimpleHttpProvider.
        /// </summary>
        /// <param name="httpClient">The http client to use for sending HTTP requests.</param>
        /// <param name="authenticationProvider">The authentication provider for authenticating requests.</param>
        public SimpleHttpProvider(HttpClient httpClient, IAuthenticationProvider authenticationProvider)
        {
            this.httpClient = httpClient;
            this.authenticationProvider = authenticationProvider;
        }

        /// <inheritdoc />
        public TimeSpan OverallTimeout
        {
            get => httpClient.Timeout;
            set
            {
                // HttpClient rejects a Timeout change once it has started sending, and that case
                // surfaces as a Forbidden RequestException.
                try
                {
                    httpClient.Timeout = value;
                }
                catch (InvalidOperationException)
                {
                    throw RequestException.ForError(new RequestError("Timeout cannot be set.", HttpStatusCode.Forbidden));
                }
            }
        }

        /// <inheritdoc />
        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
            => SendAsync(request, HttpCompletionOption.ResponseContentRead, CancellationToken.None);

        /// <inheritdoc />
        public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption,
            CancellationToken cancellationToken)
        {
            // Authentication runs on the request before sending, so whatever it adds travels with
            // it.
            await authenticationProvider.AuthenticateRequestAsync(request).ConfigureAwait(false);

            var response = await SendRequestAsync(request, completionOption, cancellationToken).ConfigureAwait(false);

            if (response.IsSuccessStatusCode is false)
            {
                using (response)
                {
                    if (response.Content is not null)
                    {
                        // Buffering lets the body be read for the error even when the caller asked
                        // for ResponseHeadersRead.
                        await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
                    }

                    var responseError = await GetResponseErrorAsync(response).ConfigureAwait(false);
                    if (responseError is not null)
                    {
                        throw RequestException.ForError(responseError);
                    }

                    // With no parsable error, the status alone picks the message. For example, a
                    // 429 with an empty body yields Failed(TooManyRequests), while a 404 gets the
                    // unexpected-error message because Failed has no 404 case.
                    throw RequestException.Failed(response.StatusCode);
                }
            }

            return response;
        }

        private static async Task<IRequestError?> GetResponseErrorAsync(HttpResponseMessage response)
        {
            try
            {
                using var jsonDoc = await response.Content.ToJsonAsync().ConfigureAwait(false);
                return RequestErrorJsonSerializer.GetRequestError(jsonDoc.RootElement);
            }
            catch (Exception)
            {
                // A read or parse failure yields null, so SendAsync falls back to the status-code
                // exception.
                return null;
            }
        }

        private async Task<HttpResponseMessage> SendRequestAsync(HttpRequestMessage request, HttpCompletionOption completionOption,
            CancellationToken cancellationToken)
        {
            try
            {
                return await httpClient.SendAsync(request, completionOption, cancellationToken).ConfigureAwait(false);
            }
            catch (TaskCanceledException)
            {
                // Both token cancellation and an HttpClient timeout arrive here, and both are
                // reported as 408.
                throw RequestException.RequestTimeout();
            }
            catch (Exception e)
            {
                throw RequestException.FromException(e);
            }
        }
    }
}
