using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;

namespace Torrinix.AdminPortal.Services.Base;

/// <summary>
/// An HTTP client handler.
/// </summary>
internal class SelmelixHttpClientHandler : DelegatingHandler
{
    /// <summary>
    /// The name under which this handler is registered on the named HttpClient that FetchService
    /// creates.
    /// </summary>
    public static string CLIENT_NAME = "SelmelixHttpClient";

    private readonly IAccessTokenProvider atp;

    /// <summary>
    /// Initializes an instance of <see cref="SelmelixHttpClientHandler"/>.
    /// </summary>
    /// <param name="atp">An access token provider.</param>
    public SelmelixHttpClientHandler(IAccessTokenProvider atp) => this.atp = atp;

    /// <inheritdoc />
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // A token is requested for every request; when none is available, the request is sent
        // without an Authorization header.
        var tokenResult = await this.atp.RequestAccessToken();

        if (tokenResult.TryGetToken(out var accessToken))
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken.Value);
        }

        // Allow the rest of the pipeline to process the request
        return await base.SendAsync(request, cancellationToken);
    }
}
