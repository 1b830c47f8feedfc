/*
 * Runs BaseClient and BaseRequest over a Handler that answers each request from a function and
 * records its URL, so no network is involved. Client pairs a BaseClient with a bearer-token
 * provider and that handler. Each request reads its reply through Serializer into an
 * IRequestError. The tests cover the URL built from segments, the media-type check on the reply,
 * the next-page link and the RequestException texts.
 */
using System.Net;
using System.Text;
using Torrinix.Graph;
using Xunit;

namespace Torrinix.Core.Tests;

public class RestClientTests
{
    private sealed class Handler(Func<HttpRequestMessage, HttpResponseMessage> answer) : HttpMessageHandler
    {
        public List<string> Urls { get; } = [];

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Urls.Add(request.RequestUri!.ToString());
            var response = answer(request);
            // Links the reply back to its request, as HttpClient does for the responses it
            // returns.
            response.RequestMessage = request;
            return Task.FromResult(response);
        }
    }

    /// <summary>
    /// StringContent given an encoding adds a charset parameter, so the content type reads, for
    /// example, application/json; charset=utf-8.
    /// </summary>
    private static HttpResponseMessage Json(string body, string contentType)
        => new(HttpStatusCode.OK) { Content = new StringContent(body, Encoding.UTF8, contentType) };

    private static (BaseClient Client, Handler Handler) Client(Func<HttpRequestMessage, HttpResponseMessage> answer)
    {
        var handler = new Handler(answer);
        // The delegate sets a bearer Authorization header on whatever request it is handed.
        var client = new BaseClient("https://example.test/api", new DelegateAuthenticationProvider(r =>
        {
            r.Headers.Authorization = new("Bearer", "token");
            return Task.CompletedTask;
        }), new HttpClient(handler) { BaseAddress = new Uri("https://example.test/api/") });
        return (client, handler);
    }

    /// <summary>
    /// Reads the reply body as an IRequestError through GetRequestError, whose m key carries the
    /// message.
    /// </summary>
    private static readonly HttpContentSerializer<IRequestError> Serializer = new(e => e.GetRequestError());

    [Fact]
    public async Task Get_reads_a_json_reply_that_carries_a_charset()
    {
        var (client, handler) = Client(_ => Json("{\"m\":\"hello\",\"e\":200}", "application/json"));
        var request = new BaseRequest(client.AppendSegmentToRequest("errors"), client);

        var result = await request.GetAsync(Serializer, CancellationToken.None);

        Assert.Equal("hello", result!.ErrorMessage);
        // The segment is appended to the base path, and exactly one request goes out.
        Assert.Equal("https://example.test/api/errors", Assert.Single(handler.Urls));
    }

    [Fact]
    public async Task A_reply_of_another_media_type_is_refused_with_415()
    {
        var (client, _) = Client(_ => Json("<x/>", "text/html"));
        var request = new BaseRequest(client.AppendSegmentToRequest("errors"), client);

        var e = await Assert.ThrowsAsync<RequestException>(() => request.GetAsync(Serializer, CancellationToken.None));
        // A text/html reply is refused with 415 and a non-empty message.
        Assert.Equal(HttpStatusCode.UnsupportedMediaType, e.StatusCode);
        Assert.False(string.IsNullOrEmpty(e.Message));
    }

    [Fact]
    public async Task The_next_page_request_goes_to_the_next_page_link()
    {
        var (client, handler) = Client(_ => Json("{\"m\":\"page\",\"e\":200}", "application/json"));
        var segments = client.AppendSegmentToRequest("items");
        // ForNextPage takes the link exactly as given, query included, in place of the segments'
        // own URL.
        var next = new BaseRequest(segments.ForNextPage("https://example.test/api/items?page=2"), client);

        await next.GetAsync(Serializer, CancellationToken.None);

        Assert.Equal("https://example.test/api/items?page=2", Assert.Single(handler.Urls));
    }

    [Fact]
    public void Status_codes_map_to_their_own_texts()
    {
        // Statuses 300 and 409 get different messages, and FromException applied to a
        // RequestException keeps its status code.
        Assert.NotEqual(RequestException.Failed(HttpStatusCode.Ambiguous, "op").Message,
            RequestException.Failed(HttpStatusCode.Conflict, "op").Message);
        Assert.Equal(HttpStatusCode.NotFound, RequestException.FromException(RequestException.Failed(HttpStatusCode.NotFound, "op")).StatusCode);
    }
}
