/*
 * Checks that GetVerifiedDomainsAsync passes a directory's refusal straight to the caller, using
 * an HTTP handler that answers every request with one fixed status and never touches the network.
 */
using System.Net;
using Microsoft.Graph;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Authentication;
using Xunit;

namespace Torrinix.Tests;

/// <summary>The directory calls of the service side (Microsoft/Graph/GraphServiceClientExtensions), against a directory that answers every request with one status.</summary>
public class GraphDirectoryTests
{
    private sealed class Answer(HttpStatusCode status) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            => Task.FromResult(new HttpResponseMessage(status));
    }

    [Fact]
    public async Task Verified_domains_a_directory_forbids_are_refused_at_once()
    {
        var directory = new GraphServiceClient(new HttpClient(new Answer(HttpStatusCode.Forbidden)), new AnonymousAuthenticationProvider());
        // Should the call retry instead, the token ends it after ten seconds with a cancellation,
        // which is not an ApiException and fails the test.
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));

        var refused = await Assert.ThrowsAnyAsync<ApiException>(() => directory.GetVerifiedDomainsAsync(timeout.Token));
        Assert.Equal(403, refused.ResponseStatusCode);
    }
}
