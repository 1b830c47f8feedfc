/*
 * Sends HTTP requests with a retry loop for throttled or timed-out responses, honoring the delay
 * the service suggests. SendWithRetryAsync sends the original request, and for each 429 or 408 it
 * waits, clones the original through CloneAsync and CloneContentAsync, and sends the clone. The
 * previous response is disposed before each resend.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Torrinix.Client.Graph
{
    internal static class HttpClientExtensions
    {
        /// <summary>
        /// Counts total sends, not retries: the first send plus up to seven retries.
        /// </summary>
        private const int MaxAttempts = 8;
        private const string CosmosRetryHeader = "x-ms-retry-after-ms";

        internal static async Task<HttpResponseMessage> SendWithRetryAsync(
            this HttpClient httpClient,
            HttpRequestMessage requestMessage,
            CancellationToken cancellationToken)
        {
            var attempt = 1;
            var response = await httpClient.SendAsync(requestMessage, cancellationToken).ConfigureAwait(false);

            // The last response is returned whatever its status, so a caller may still receive a
            // 429 after the eighth send.
            while (attempt < MaxAttempts)
            {
                if (!ShouldRetry(response))
                {
                    break;
                }

                await WaitSpecifiedMillisecondsAsync(response).ConfigureAwait(false);

                attempt++;

                // A clone is sent because an HttpRequestMessage cannot be sent twice. The clone is
                // disposed once its response arrives.
                using (var requestClone = await requestMessage.CloneAsync().ConfigureAwait(false))
                {
                    response.Dispose();
                    response = await httpClient.SendAsync(requestClone, cancellationToken).ConfigureAwait(false);
                }
            }

            return response;
        }

        internal static async Task<HttpRequestMessage> CloneAsync(
            this HttpRequestMessage request)
        {
            var clonedRequest = new HttpRequestMessage(request.Method, request.RequestUri);

            if (request.Content is not null)
            {
                clonedRequest.Content = await request.Content.CloneContentAsync().ConfigureAwait(false);
            }

            clonedRequest.Version = request.Version;

            foreach (KeyValuePair<string, object> option in request.Options)
            {
                _ = clonedRequest.Options.TryAdd(option.Key, option.Value);
            }

            foreach (var property in request.Headers)
            {
                clonedRequest.Headers.Add(property.Key, property.Value);
            }

            return clonedRequest;
        }

        internal static async Task<HttpContent> CloneContentAsync(this HttpContent content)
        {
            if (content is null)
            {
                return null;
            }

            // The whole body is buffered in memory so the clone's content can be read on its own.
            var ms = new MemoryStream();

            await content.CopyToAsync(ms).ConfigureAwait(false);

            // Rewinding to 0 makes the new StreamContent read the copied body from its start.
            ms.Position = 0;

            var clone = new StreamContent(ms);

            if (content.Headers is not null)
            {
                foreach (var property in content.Headers)
                {
                    clone.Headers.Add(property.Key, property.Value);
                }
            }

            return clone;
        }

        private static async Task WaitSpecifiedMillisecondsAsync(HttpResponseMessage response)
        {
            // x-ms-retry-after-ms gives the wait in milliseconds, e.g. 1500 waits 1.5 s. A
            // missing, unparsable, zero or negative value retries at once.
            if (response.Headers.TryGetValues(CosmosRetryHeader, out var retryMs)
                && double.TryParse(retryMs.FirstOrDefault() ?? "0", out var ms)
                && ms > 0)
            {
                await Task.Delay(System.TimeSpan.FromMilliseconds(ms));
            }
        }

        private static bool ShouldRetry(
            HttpResponseMessage response)
        {
            return response.StatusCode == System.Net.HttpStatusCode.TooManyRequests
                || response.StatusCode == System.Net.HttpStatusCode.RequestTimeout;
        }
    }
}
