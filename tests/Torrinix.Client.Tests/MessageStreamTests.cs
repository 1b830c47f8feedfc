/*
 * Runs ClientWebSocketStream against an EnvelopePeer on the loopback address; each test starts its
 * own peer, whose answer callback decides the reply to every envelope the peer receives.
 * ConnectAsync opens the stream and waits for the Connected, which supplies the correlation each
 * request is built from. Tests then send requests through SendMessageAsync and check replies,
 * raised errors and timeouts, and what the peer's Received queue recorded. The peer is declared
 * before the stream, so `await using` ends the stream first and the peer second. One test uses a
 * bare TcpListener in place of a peer to hold the client in its connecting step.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Microsoft.Extensions.Logging.Abstractions;
using Torrinix.Client.Streams;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Xunit;

namespace Torrinix.Client.Tests;

/// <summary>
/// The WebSocket transport (ClientWebSocketStream / MessageWebSocketStream) against a peer on 127.0.0.1 that speaks the
/// message envelope.
/// </summary>
public class MessageStreamTests
{
    private static async Task<(ClientWebSocketStream Stream, ConnectedResponseMessage Connected)> ConnectAsync(EnvelopePeer peer)
    {
        var stream = new ClientWebSocketStream(NullLoggerFactory.Instance, new Uri(new Uri(peer.SocketEndPoint), "selmelix"), "device-token", CancellationToken.None);
        var connected = await stream.GetConnectedResponseAsync().WaitAsync(TimeSpan.FromSeconds(10));
        return (stream, connected);
    }

    /// <summary>
    /// The resource id is sent as the request's `tid`; the first test's peer echoes it into the
    /// token URI, which is how each reply is matched back to its request.
    /// </summary>
    private static GetRequestMessage GetRequest(ConnectedResponseMessage connected, Guid resourceId)
        => new(connected, connected.ActorId, new GraphResourceRequest(GraphContainer.Vertices, "partition", resourceId));

    [Fact]
    public async Task Envelope_ConnectedInTwoFramesAndRequestsCorrelatedById()
    {
        await using var peer = await EnvelopePeer.StartAsync((peer, message) =>
            peer.ReplyAsync(message, "Graph/Responses/ResourceToken", w =>
            {
                w.WriteNumber("expiration", 60);
                w.WriteStartObject("token");
                w.WriteString("method", "Get");
                w.WriteString("uri", $"http://127.0.0.1/docs/{message.GetProperty("request").GetProperty("tid").GetGuid()}");
                w.WriteStartObject("headers");
                w.WriteString("authorization", "type%3Dresource");
                w.WriteString("x-ms-date", "now");
                w.WriteString("x-ms-version", "2018-12-31");
                w.WriteEndObject();
                w.WriteEndObject();
            }));
        // Set after StartAsync but before the client connects; the peer reads it only once the
        // socket opens, so it still applies. The cut falls where "Devices" starts, inside the
        // scope string.
        peer.SplitConnected = true;

        var (stream, connected) = await ConnectAsync(peer);
        await using var _ = stream;

        // The Connected arrives in two frames, cut inside a string that holds braces and quotes.
        Assert.Equal(peer.ActorId, connected.ActorId);
        Assert.Equal(peer.TenantId, connected.Result.TenantId);
        Assert.Contains("Actors/{Devices}/\"x\"", connected.Result.Scopes);
        // The peer captured this header from the upgrade request; the stream given "device-token"
        // sends it with the "bearer " prefix.
        Assert.Equal("bearer device-token", peer.Authorization);

        // Two requests in flight at once: each reply reaches the request whose id it carries as `_cid`.
        var first = Guid.NewGuid();
        var second = Guid.NewGuid();
        // Both sends start before either is awaited, and the peer answers each on its own
        // Task.Run, so replies can come back in either order; WhenAll keeps argument order, so
        // replies[0] belongs to first only if correlation by `_cid` works.
        var replies = await Task.WhenAll(
            stream.SendMessageAsync<ResourceTokenResponseMessage>(GetRequest(connected, first)),
            stream.SendMessageAsync<ResourceTokenResponseMessage>(GetRequest(connected, second)));

        Assert.EndsWith(first.ToString(), replies[0].Token!.Uri.ToString());
        Assert.EndsWith(second.ToString(), replies[1].Token!.Uri.ToString());

        // The requests carry the session's correlation: `_cid` = the Connected's id, `_uid` = its user.
        var sent = peer.Received.First();
        Assert.Equal("Graph/Requests/Get", sent.GetProperty("_t").GetString());
        Assert.Equal(peer.ConnectedId, sent.GetProperty("_cid").GetGuid());
        Assert.Equal(peer.UserId, sent.GetProperty("_uid").GetGuid());
        Assert.Equal("Vertices", sent.GetProperty("request").GetProperty("c").GetString());
    }

    [Fact]
    public async Task ErrorReply_IsRaisedAndNotSentAgain()
    {
        await using var peer = await EnvelopePeer.StartAsync((peer, message) =>
            peer.ReplyAsync(message, "Messaging/Error", w =>
            {
                w.WriteStartObject("error");
                w.WriteString("m", "No {such} vertex.");
                w.WriteNumber("e", 404);
                w.WriteEndObject();
            }));
        var (stream, connected) = await ConnectAsync(peer);
        await using var _ = stream;

        var error = await Assert.ThrowsAsync<RequestException>(() => stream.SendMessageAsync<ResourceTokenResponseMessage>(GetRequest(connected, Guid.NewGuid())));

        // The reply's `e` of 404 becomes the exception's StatusCode.
        Assert.Equal(HttpStatusCode.NotFound, error.StatusCode);
        // A resend would come after 500 ms.
        await Task.Delay(1200);
        // The wait is over twice the 500 ms resend interval, so a single Get shows an error reply
        // ends the request instead of causing a retry.
        Assert.Equal(1, peer.CountOf("Graph/Requests/Get"));
    }

    [Fact]
    public async Task UnansweredRequest_TimesOutWithoutResend()
    {
        await using var peer = await EnvelopePeer.StartAsync((_, _) => Task.CompletedTask);
        var (stream, connected) = await ConnectAsync(peer);
        await using var _ = stream;

        // With the peer answering nothing, the 300 ms timeout argument is what ends the send.
        await Assert.ThrowsAsync<TimeoutException>(() => stream.SendMessageAsync<ResourceTokenResponseMessage>(GetRequest(connected, Guid.NewGuid()), TimeSpan.FromMilliseconds(300)));

        // Under load the request may reach the peer only after the timeout; no second one follows it.
        for (var i = 0; i < 200 && peer.CountOf("Graph/Requests/Get") == 0; i++)
            await Task.Delay(25);
        // The loop above polls up to 200 × 25 ms = 5 s for the first Get; the extra 700 ms
        // outlasts a 500 ms resend before the count is checked.
        await Task.Delay(700);
        Assert.Equal(1, peer.CountOf("Graph/Requests/Get"));
    }

    /// <summary>A peer that answers every request with a 404 error.</summary>
    private static Task<EnvelopePeer> StartNotFoundPeerAsync() => EnvelopePeer.StartAsync((peer, message) =>
        peer.ReplyAsync(message, "Messaging/Error", w =>
        {
            w.WriteStartObject("error");
            w.WriteString("m", "No such vertex.");
            w.WriteNumber("e", 404);
            w.WriteEndObject();
        }));

    [Fact]
    public async Task ConcurrentRequests_TheFirstOverThePipesPauseThreshold_BothAreAnswered()
    {
        await using var peer = await StartNotFoundPeerAsync();
        var (stream, connected) = await ConnectAsync(peer);
        await using var _ = stream;

        // The first request is over the outgoing pipe's 64 KB pause threshold, so its flush waits for the sender.
        var large = new GetRequestMessage(connected, connected.ActorId, new GraphResourceRequest(GraphContainer.Vertices, new string('p', 200_000), Guid.NewGuid()));
        // The small request is queued while the large one's flush is still waiting for the sender;
        // both must come back with the peer's 404.
        var sends = new[] { stream.SendMessageAsync<ResourceTokenResponseMessage>(large), stream.SendMessageAsync<ResourceTokenResponseMessage>(GetRequest(connected, Guid.NewGuid())) };

        foreach (var send in sends)
            Assert.Equal(HttpStatusCode.NotFound, (await Assert.ThrowsAsync<RequestException>(() => send)).StatusCode);
    }

    [Fact]
    public async Task CancelledWhileConnecting_ReleasesTheWaiters()
    {
        // Takes the connection and never answers the upgrade, so the client stays in ConnectAsync.
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        // Port 0 lets the system pick a free port, read back from LocalEndpoint after Start.
        listener.Start();
        using var cancellation = new CancellationTokenSource();
        await using var stream = new ClientWebSocketStream(NullLoggerFactory.Instance, new Uri($"ws://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/ws/selmelix"), "device-token", cancellation.Token);
        // Gives the client time to open the TCP connection and wait for an upgrade answer before
        // the token is cancelled.
        await Task.Delay(200);

        await cancellation.CancelAsync();

        // xUnit's ThrowsAsync matches the exact type, so the released waiter must fail with
        // System.Exception itself; a waiter left pending would hit the 10-second WaitAsync and
        // throw TimeoutException, failing the assertion.
        await Assert.ThrowsAsync<Exception>(() => stream.GetConnectedResponseAsync().WaitAsync(TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public async Task MalformedMessage_WithAStrayClosingBrace_LaterMessagesStillArrive()
    {
        await using var peer = await StartNotFoundPeerAsync();
        var (stream, connected) = await ConnectAsync(peer);
        await using var _ = stream;

        // A complete object followed by a stray closing brace; the next request must still get its
        // 404 reply, so the client's reading survives the bad message.
        await peer.SendAsync("""{"x":1}}""");

        var error = await Assert.ThrowsAsync<RequestException>(() => stream.SendMessageAsync<ResourceTokenResponseMessage>(GetRequest(connected, Guid.NewGuid())));
        Assert.Equal(HttpStatusCode.NotFound, error.StatusCode);
    }
}
