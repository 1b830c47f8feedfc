/*
 * Runs the device client against an in-process envelope peer that plays the service side. The peer
 * answers stream requests itself and hands every other message to a per-test callback. Requests
 * the peer sends to the device are answered by the device's RequestHandler. SignInAsync creates
 * the peer, a device certificate for a new device id and the class tenant, and the client context;
 * Device owns these and releases them when disposed. Replies from the device are found by polling
 * what the peer received, and the store test issues resource tokens from the peer's document
 * store.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.IdentityModel.JsonWebTokens;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Responses;
using Torrinix.Authentication.Certificates;
using Torrinix.Client.Authentication;
using Torrinix.Client.Configuration;
using Torrinix.Client.Graph;
using Torrinix.Client.Streams;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Xunit;
using GraphMethod = Torrinix.Graph.HttpMethod;

namespace Torrinix.Client.Tests;

/// <summary>
/// A device on 004's ClientDeviceContext: sign-in with its certificate, answering the requests the service sends it,
/// and the document store through resource tokens (cosmosdb-server on 127.0.0.1:3001, started by tests/services).
/// </summary>
public class DeviceTests
{
    /// <summary>
    /// One tenant for the whole class; the peer and every device certificate must carry the same
    /// one.
    /// </summary>
    private static readonly Guid TenantId = Guid.NewGuid();

    /// <summary>
    /// Keeps what SignInAsync created so a single await using releases it; Id is the actor id set
    /// on the peer, which the certificate was issued for.
    /// </summary>
    private sealed class Device(EnvelopePeer peer, TorrinixGraphClient client, X509Certificate2 certificate, CosmosRestClient restClient, CancellationTokenSource lifetime) : IAsyncDisposable
    {
        public EnvelopePeer Peer => peer;

        public TorrinixGraphClient Client => client;

        public X509Certificate2 Certificate => certificate;

        public CosmosRestClient RestClient => restClient;

        public Guid Id => peer.ActorId;

        public async ValueTask DisposeAsync()
        {
            // Stops the client's reconnect loop before the peer goes away.
            await lifetime.CancelAsync();
            // The peer is disposed only after the cancel, and the certificate last, once nothing
            // is left to present it.
            await peer.DisposeAsync();
            certificate.Dispose();
        }
    }

    private static async Task<Device> SignInAsync(Func<EnvelopePeer, JsonElement, Task> answer, RequestHandler? handler, bool withStore = false)
    {
        var deviceId = Guid.NewGuid();
        var peer = await EnvelopePeer.StartAsync(async (peer, message) =>
        {
            // Messages that the peer recognises as stream requests are answered by the peer; only
            // the rest reach the test's callback.
            if (!await peer.AnswerStreamRequestAsync(message))
                await answer(peer, message);
        }, withStore);
        // Set before the client connects, so the Connected reply names this device and tenant.
        peer.ActorId = deviceId;
        peer.TenantId = TenantId;

        // The certificate binds the same device id and tenant, with a vertex URI for the device on
        // the peer's host.
        var certificate = TestCertificates.CreateDevice(deviceId, TenantId, CertificateExtensions.UriForVertex<SelmelixDevice>("127.0.0.1", deviceId));
        var options = new TorrinixClientOptions { HostName = "127.0.0.1", SocketEndPoint = peer.SocketEndPoint };
        var restClient = new CosmosRestClient(new HttpClient(), NullLoggerFactory.Instance);
        var lifetime = new CancellationTokenSource();
        // The service provider is empty, and the 10-second bound makes a stuck sign-in fail the
        // test instead of hanging it.
        var client = await ClientDeviceContext.CreateAsync(new ServiceCollection().BuildServiceProvider(), options, NullLoggerFactory.Instance,
            restClient, certificate, handler, lifetime.Token).WaitAsync(TimeSpan.FromSeconds(10));
        return new Device(peer, client, certificate, restClient, lifetime);
    }

    /// <summary>
    /// Sends a request from the peer and polls for the reply whose _cid equals the request id: 200
    /// tries at 25 ms, about 5 seconds in all, before a TimeoutException named after the request
    /// type.
    /// </summary>
    private static async Task<JsonElement> SendToDeviceAsync(EnvelopePeer peer, string type, Action<Utf8JsonWriter> body)
    {
        var id = Guid.NewGuid();
        await peer.RequestAsync(id, type, body);
        for (var i = 0; i < 200; i++)
        {
            var reply = peer.Received.FirstOrDefault(m => m.GetProperty("_cid").GetGuid() == id);
            // With no match, FirstOrDefault gives a default JsonElement whose kind is Undefined,
            // so only a real reply is an Object.
            if (reply.ValueKind == JsonValueKind.Object)
                return reply;
            await Task.Delay(25);
        }
        throw new TimeoutException(type);
    }

    /// <summary>
    /// Echoes the value back; "fail" raises a Conflict so the error path can be tested, and any
    /// other request type is unsupported.
    /// </summary>
    private static ValueTask<ResponseMessage> Echo(RequestMessage request) => request switch
    {
        DeviceEchoRequestMessage echo when echo.ValueToEcho == "fail" => throw RequestException.Conflict("The station is busy."),
        DeviceEchoRequestMessage echo => ValueTask.FromResult<ResponseMessage>(new StringResponseMessage(echo, $"echo: {echo.ValueToEcho}")),
        _ => throw new NotSupportedException(request.Type)
    };

    [Fact]
    public async Task Device_SignsInWithItsCertificateAndAnswersServerRequests()
    {
        await using var device = await SignInAsync((_, _) => Task.CompletedTask, Echo);

        // The bearer token is the ES256 device token the service checks against the device certificate.
        var token = new JsonWebToken(device.Peer.Authorization!["bearer ".Length..]);
        var principal = device.Certificate.ValidateSelmelixDeviceToken(token, out _);
        // Takes the oid from the validated principal, or from the raw token if the principal has
        // none.
        Assert.Equal(device.Id.ToString(), principal.FindFirst("oid")?.Value ?? token.GetClaim("oid").Value);

        // The handler subscribed to the device's own stream: a request to the device is answered with the handler's
        // response, correlated to the request.
        var reply = await SendToDeviceAsync(device.Peer, "Actors/Devices/Requests/DeviceEcho", w => w.WriteString("valueToEcho", "ping"));

        Assert.Equal("Actors/Responses/String", reply.GetProperty("_t").GetString());
        Assert.Equal("echo: ping", reply.GetProperty("result").GetString());
    }

    [Fact]
    public async Task Device_AnswersAFailingHandlerWithAnError()
    {
        await using var device = await SignInAsync((_, _) => Task.CompletedTask, Echo);

        var reply = await SendToDeviceAsync(device.Peer, "Actors/Devices/Requests/DeviceEcho", w => w.WriteString("valueToEcho", "fail"));

        Assert.Equal("Messaging/Error", reply.GetProperty("_t").GetString());
        // The error's e field carries the HTTP status, here 409 from the Conflict.
        Assert.Equal((int)HttpStatusCode.Conflict, reply.GetProperty("error").GetProperty("e").GetInt32());
    }

    [Fact]
    public async Task Device_RefusedConnectionRaisesTheError()
    {
        await using var peer = await EnvelopePeer.StartAsync((_, _) => Task.CompletedTask);
        // The peer refuses the connection with this error body, which the client must raise as a
        // RequestException with status 401.
        peer.ConnectedError = """{"m":"Unknown device.","e":401}""";
        using var certificate = TestCertificates.CreateDevice(Guid.NewGuid(), TenantId, new Uri("https://127.0.0.1/devices/selmelix"));
        using var lifetime = new CancellationTokenSource();

        var error = await Assert.ThrowsAsync<RequestException>(() => ClientDeviceContext.CreateAsync(new ServiceCollection().BuildServiceProvider(),
            new TorrinixClientOptions { SocketEndPoint = peer.SocketEndPoint }, NullLoggerFactory.Instance,
            new CosmosRestClient(new HttpClient(), NullLoggerFactory.Instance), certificate, null, lifetime.Token).WaitAsync(TimeSpan.FromSeconds(10)));

        Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
        // Cancels the lifetime after the failed creation.
        await lifetime.CancelAsync();
    }

    /// <summary>
    /// Resource tokens the way the gateway stand-in issues them, but without `expiration` for single documents (the
    /// token then serves one call).
    /// </summary>
    private static async Task AnswerTokenRequestAsync(EnvelopePeer peer, JsonElement element)
    {
        // Get and Post answers carry no expiration, so each token serves a single call; queries
        // are issued as Post tokens valid for 60 seconds.
        var message = element.GetMessage();
        var (request, method, expiration) = message switch
        {
            GetRequestMessage get => ((IGraphTokenRequest)get.Request, GraphMethod.Get, (int?)null),
            PostRequestMessage post => (post.Request, GraphMethod.Post, null),
            QueryRequestMessage query => (query.Request, GraphMethod.Post, 60),
            _ => throw new NotSupportedException(message.Type)
        };
        // The token is scoped to this request and method.
        var token = peer.Store!.IssueToken(peer.BaseAddress, request, method);
        await peer.ReplyAsync(element, "Graph/Responses/ResourceToken", w =>
        {
            // The field is written only when an expiration is set; otherwise it is omitted
            // entirely.
            if (expiration is { } seconds)
                w.WriteNumber("expiration", seconds);
            w.WriteObject("token", token);
        });
    }

    [Fact]
    public async Task Device_ReadsAndWritesTheDocumentStoreThroughResourceTokens()
    {
        await using var device = await SignInAsync(AnswerTokenRequestAsync, null, withStore: true);

        // A write and a read of one document, each with a token that has no expiration.
        var vertex = device.Certificate.ToCertificateVertex(Guid.NewGuid());
        await device.Client.VertexContainer.CreateAsync(vertex);
        var read = await device.Client.VertexContainer.GetAsync<Certificate>(vertex.Id, static e => (Certificate)e.GetVertex());

        Assert.Equal(device.Certificate.Thumbprint, read?.Thumbprint);

        // The batch write of telemetry ([[doc,…]] to the token's URI, a count back), then a query read of them.
        var partition = device.Id.ToString();
        var values = Enumerable.Range(0, 3).Select(i => Telemetry(device.Id, i)).ToArray();
        // Three telemetry documents, each with a fresh id, stamped one second apart.
        Assert.Equal(3, await WriteBatchAsync(device, partition, values));

        var stored = await device.Client.Telemetries.ExecuteQueryAsync<SelmelixDeviceTelemetry>(new QuerySpec("SELECT * FROM c"), partition);

        Assert.Equal(values.Select(v => v.Id).Order(), stored.Select(v => v.Id).Order());

        // The same batch again: every document is there already, which counts as none saved, not as a failure.
        Assert.Equal(0, await WriteBatchAsync(device, partition, values));
    }

    private static async Task<int> WriteBatchAsync(Device device, string partition, IEnumerable<SelmelixDeviceTelemetry> values)
    {
        // The batch gets a token factory, and every call issues a new Post token for the device's
        // telemetry partition.
        var batch = device.RestClient.CreateBatch<SelmelixDeviceTelemetry>(() =>
            ValueTask.FromResult<IResourceToken>(device.Peer.Store!.IssueToken(device.Peer.BaseAddress, new GraphPartitionRequest(GraphContainer.DeviceTelemetry, partition), GraphMethod.Post)));
        // Saved is read only after the batch has been disposed, by which point every added value
        // is expected to have been written.
        await using (batch)
        {
            foreach (var value in values)
                await batch.AddAsync(value);
        }
        return batch.Saved;
    }

    /// <summary>
    /// The timestamp lies the given number of seconds in the past, in Unix milliseconds.
    /// </summary>
    private static SelmelixDeviceTelemetry Telemetry(Guid deviceId, int second)
        => new(new TelemetryData(new SelmelixTelemetry(), DeviceStatus.Operational, new AutomaticTransferSwitch(), new HomeEnergyMonitor(), null),
            deviceId, Guid.NewGuid(), DateTimeOffset.UtcNow.AddSeconds(-second).ToUnixTimeMilliseconds());
}
