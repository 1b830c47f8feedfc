// Part of the stand-in for the Torrinix service's WebSocket gateway (JSON envelopes): one connection of the portal or of a
// device. It cuts the incoming bytes into messages with 003's JsonParser and MessageJsonSerializer.GetMessage, hands
// each to the Gateway, and writes messages with their own ToJson, one object per Text frame.
using System.Buffers;
using System.Collections.Concurrent;
using System.Net.WebSockets;
using Torrinix.Actors.Authorization;
using Torrinix.Graph.Responses;
using Torrinix.Messaging;
using Torrinix.Streams;
using Torrinix.Text.Json;

namespace Torrinix.GraphService;

public sealed class GatewaySession : JsonParser<Message>
{
    private readonly WebSocket socket;
    private readonly Gateway gateway;
    private readonly SemaphoreSlim sendLock = new(1, 1);

    public GatewaySession(WebSocket socket, Gateway gateway, GatewayCaller caller, string publicBase, ILoggerFactory loggerFactory)
        : base(loggerFactory, MessageJsonSerializer.GetMessage)
    {
        this.socket = socket;
        this.gateway = gateway;
        Caller = caller;
        PublicBase = publicBase;
    }

    public GatewayCaller Caller { get; }

    /// <summary>The base address of this host as the caller reached it: resource token URIs point here.</summary>
    public string PublicBase { get; }

    /// <summary>The first Connected of the session.</summary>
    public ConnectedResponseMessage Connected { get; private set; } = null!;

    /// <summary>Every Connected sent on this session (the first and one per stream), by id: requests carry one as `_cid`.</summary>
    public ConcurrentDictionary<Guid, ConnectedResponseMessage> ConnectedById { get; } = new();

    /// <summary>The stream actor ids this session is subscribed to.</summary>
    public ConcurrentDictionary<Guid, byte> Subscriptions { get; } = new();

    public ConnectedResponseMessage AddConnected(ConnectedResponseMessage connected)
    {
        ConnectedById[connected.Id] = connected;
        return connected;
    }

    public async Task RunAsync(ConnectedResponseMessage connected, CancellationToken cancellationToken)
    {
        Connected = AddConnected(connected);
        await SendAsync(connected);
        var data = new byte[16 * 1024];
        var length = 0;
        while (socket.State == WebSocketState.Open && !cancellationToken.IsCancellationRequested)
        {
            if (data.Length - length < 4096)
                Array.Resize(ref data, data.Length * 2);
            var received = await socket.ReceiveAsync(new ArraySegment<byte>(data, length, data.Length - length), cancellationToken);
            if (received.MessageType == WebSocketMessageType.Close)
            {
                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                break;
            }
            length += received.Count;
            // The client cuts objects by counting braces and may send several objects in one message or one object in
            // several frames, so the bytes are parsed as a stream rather than by frame.
            while (length > 0)
            {
                var sequence = new ReadOnlySequence<byte>(data, 0, length);
                if (ParseMessage(sequence, out var consumed) != ParseResult.Completed)
                    break;
                var used = (int)sequence.Slice(0, consumed).Length;
                Buffer.BlockCopy(data, used, data, 0, length - used);
                length -= used;
            }
        }
    }

    public async Task SendAsync(Message message)
    {
        var buffer = new ArrayBufferWriter<byte>();
        buffer.WriteObject(message);
        await sendLock.WaitAsync();
        try
        {
            if (socket.State == WebSocketState.Open)
                await socket.SendAsync(buffer.WrittenMemory, WebSocketMessageType.Text, true, CancellationToken.None);
        }
        finally
        {
            sendLock.Release();
        }
    }

    protected override Task OnNextAsync(Message message) => gateway.OnMessageAsync(this, message);

    public override string ToString() => $"{(Caller.Roles.Contains(RoleQualifier.Device) ? "device" : "user")} {Caller.Name} ({Caller.ActorId})";
}
