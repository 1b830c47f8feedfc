/*
 * Sends HTTP requests under a settable overall timeout; the second overload adds a completion
 * option and a cancellation token.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Torrinix.Graph.Requests;

public interface IHttpProvider
{
    TimeSpan OverallTimeout { get; set; }

    Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);

    Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption, CancellationToken cancellationToken);
}
