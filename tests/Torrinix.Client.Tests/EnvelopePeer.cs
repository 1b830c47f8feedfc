using System.Buffers;
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Options;
using Torrinix.GraphService;

namespace Torrinix.Client.Tests;

/// <summary>
/// The server end of the envelope protocol for the tests: a Kestrel WebSocket on 127.0.0.1 at /ws/selmelix that
/// sends Connected as soon as the socket opens, keeps every message it receives, and hands each one to the test's
/// answer callback. With a document store it also serves the resource-token URIs at /store/... (the gateway
/// stand-in's pass-through to cosmosdb-server).
/// </summary>
internal sealed class EnvelopePeer : IAsyncDisposable
{
    private readonly WebApplication app;
    private readonly Func<EnvelopePeer, JsonElement, Task> answer;
    private readonly SemaphoreSlim sendLock = new(1, 1);
    private readonly TaskCompletionSource<WebSocket> connected = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private WebSocket? socket;
    private Task session = Task.CompletedTask;

    private EnvelopePeer(WebApplication app, Func<EnvelopePeer, JsonElement, Task> answer, DocumentStore? store)
    {
        this.app = app;
        this.answer = answer;
        Store = store;
    }

    /// <summary>The `_aid` of the first Connected: the device's own actor id.</summary>
    public Guid ActorId { get; set; } = Guid.NewGuid();

    public Guid UserId { get; } = Guid.NewGuid();

    public Guid TenantId { get; set; } = Guid.NewGuid();

    /// <summary>The `id` of the Connected the peer sends first; client requests carry it as `_cid`.</summary>
    public Guid ConnectedId { get; } = Guid.NewGuid();

    /// <summary>The `result` of the Connected replies; the scope holds braces and quotes inside a string on purpose.</summary>
    public string ConnectedResult => $$"""{"roles":[4],"scopes":["Actors/{Devices}/\"x\""],"tenantId":"{{TenantId}}"}""";

    /// <summary>When set, the first Connected carries this `error` (a refused connection).</summary>
    public string? ConnectedError { get; set; }

    /// <summary>Sends the Connected in two frames, cut inside a string.</summary>
    public bool SplitConnected { get; set; }

    public DocumentStore? Store { get; }

    public string BaseAddress { get; private set; } = "";

    public string SocketEndPoint => BaseAddress.Replace("http://", "ws://") + "/ws/";

    public string? Authorization { get; private set; }

    public ConcurrentQueue<JsonElement> Received { get; } = new();

    public int CountOf(string type) => Received.Count(m => m.GetProperty("_t").GetString() == type);

    public static async Task<EnvelopePeer> StartAsync(Func<EnvelopePeer, JsonElement, Task> answer, bool withStore = false)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.Logging.ClearProviders();
        DocumentStore? store = null;
        if (withStore)
        {
            var options = Options.Create(new GatewayOptions { StoreEndpoint = "http://127.0.0.1:3001", Database = $"clienttests-{Guid.NewGuid():N}" });
            store = new DocumentStore(options, Microsoft.Extensions.Logging.Abstractions.NullLogger<DocumentStore>.Instance);
        }
        var app = builder.Build();
        var peer = new EnvelopePeer(app, answer, store);
        app.UseWebSockets();
        app.Map("/ws/selmelix", (RequestDelegate)(context => peer.session = peer.AcceptAsync(context)));
        if (store is not null)
            app.Map("/store/{**path}", (HttpContext context, string path) => store.ProxyAsync(context, path));
        await app.StartAsync();
        peer.BaseAddress = app.Urls.First().TrimEnd('/');
        if (store is not null)
            await store.CreateAsync(CancellationToken.None);
        return peer;
    }

    /// <summary>A reply envelope to the request: `_cid` is the request's `id`.</summary>
    public Task ReplyAsync(JsonElement request, string type, Action<Utf8JsonWriter>? body = null)
        => SendAsync(Envelope(request.GetProperty("_aid").GetGuid(), request.GetProperty("id").GetGuid(), type, Guid.NewGuid(), body));

    /// <summary>A request the peer starts (a request the service forwards to the device), to the connected actor.</summary>
    public Task RequestAsync(Guid id, string type, Action<Utf8JsonWriter> body)
        => SendAsync(Envelope(ActorId, ConnectedId, type, id, body));

    /// <summary>
    /// The stream requests every client context makes: GetStream(connect) gets a Connected for the stream's actor,
    /// GetStream(disconnect) and SubscribeToStream get true. Returns false for any other message.
    /// </summary>
    public async Task<bool> AnswerStreamRequestAsync(JsonElement message)
    {
        switch (message.GetProperty("_t").GetString())
        {
            case "Graph/Requests/GetStream" when message.GetProperty("request").GetProperty("connect").GetBoolean():
                await ReplyAsync(message, "Graph/Responses/Connected", w => { w.WritePropertyName("result"); w.WriteRawValue(ConnectedResult); });
                return true;
            case "Graph/Requests/GetStream":
            case "Graph/Requests/SubscribeToStream":
                await ReplyAsync(message, "Actors/Responses/Boolean", w => w.WriteBoolean("result", true));
                return true;
            default:
                return false;
        }
    }

    public async Task SendAsync(string json, int splitAt = 0)
    {
        var socket = await connected.Task;
        var bytes = Encoding.UTF8.GetBytes(json);
        await sendLock.WaitAsync();
        try
        {
            if (splitAt > 0)
            {
                await socket.SendAsync(bytes.AsMemory(0, splitAt), WebSocketMessageType.Text, false, CancellationToken.None);
                await Task.Delay(50);
                await socket.SendAsync(bytes.AsMemory(splitAt), WebSocketMessageType.Text, true, CancellationToken.None);
            }
            else
            {
                await socket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None);
            }
        }
        finally
        {
            sendLock.Release();
        }
    }

    public async ValueTask DisposeAsync()
    {
        // The tests end their client first, and an ended client aborts its socket (WebSocketStream.JoinAsync) a moment
        // later; the connection's loop below then aborts and disposes the server's end. A close sent from here meanwhile
        // raced that abort and failed with whatever the abort left (WebSocketException, ObjectDisposedException, or an
        // OperationCanceledException around one once the socket is aborted), so the peer waits for the loop to end and
        // closes only a connection that the client left open.
        if (await Task.WhenAny(session, Task.Delay(TimeSpan.FromSeconds(5))) != session && socket is { State: WebSocketState.Open })
        {
            try
            {
                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
            }
            catch (Exception e) when (e is WebSocketException or ObjectDisposedException)
            {
                // The server may have ended the connection (and disposed its socket) since the state was read.
            }
        }
        await app.StopAsync();
        await app.DisposeAsync();
    }

    private string Envelope(Guid actorId, Guid correlationId, string type, Guid id, Action<Utf8JsonWriter>? body)
    {
        var buffer = new ArrayBufferWriter<byte>();
        using (var writer = new Utf8JsonWriter(buffer))
        {
            writer.WriteStartObject();
            writer.WriteString("_aid", actorId);
            writer.WriteString("_cid", correlationId);
            writer.WriteNumber("_p", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            writer.WriteString("_t", type);
            writer.WriteString("_uid", UserId);
            writer.WriteString("id", id);
            body?.Invoke(writer);
            writer.WriteEndObject();
        }
        return Encoding.UTF8.GetString(buffer.WrittenSpan);
    }

    private async Task AcceptAsync(HttpContext context)
    {
        if (!context.WebSockets.IsWebSocketRequest)
        {
            context.Response.StatusCode = StatusCodes.Status400BadRequest;
            return;
        }
        Authorization = context.Request.Headers.Authorization.ToString();
        using var webSocket = await context.WebSockets.AcceptWebSocketAsync();
        socket = webSocket;
        connected.TrySetResult(webSocket);

        var connectedMessage = Envelope(ActorId, Guid.Empty, "Graph/Responses/Connected", ConnectedId, w =>
        {
            if (ConnectedError is not null)
            {
                w.WritePropertyName("error");
                w.WriteRawValue(ConnectedError);
            }
            w.WritePropertyName("result");
            w.WriteRawValue(ConnectedResult);
        });
        await SendAsync(connectedMessage, SplitConnected ? connectedMessage.IndexOf("Devices", StringComparison.Ordinal) : 0);

        // The client may put several objects in one message and one message in several frames: the bytes of a whole
        // message are read as a sequence of JSON values.
        var message = new ArrayBufferWriter<byte>();
        try
        {
            while (webSocket.State == WebSocketState.Open)
            {
                var result = await webSocket.ReceiveAsync(message.GetMemory(4096), context.RequestAborted);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    await webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                    break;
                }
                message.Advance(result.Count);
                if (!result.EndOfMessage)
                    continue;
                var values = new List<JsonElement>();
                var reader = new Utf8JsonReader(message.WrittenSpan, new JsonReaderOptions { AllowMultipleValues = true });
                while (reader.Read())
                {
                    using var document = JsonDocument.ParseValue(ref reader);
                    values.Add(document.RootElement.Clone());
                }
                message.Clear();
                foreach (var value in values)
                {
                    Received.Enqueue(value);
                    _ = Task.Run(() => answer(this, value));
                }
            }
        }
        catch (Exception e) when (e is WebSocketException or OperationCanceledException)
        {
        }
    }
}
