// Stand-in for Azure Event Hubs, only as far as 002's EventHubBroker reaches it: an AMQP 1.0 listener on 127.0.0.1
// (no TLS; the clients connect with `UseDevelopmentEmulator=true` in their connection string) that accepts the
// claims-based security tokens ($cbs), answers the hub and partition reads of $management, and accepts the events sent
// to `{hub}/Partitions/{id}`, keeping each event's body and partition key in Received.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Amqp;
using Amqp.Framing;
using Amqp.Listener;
using Amqp.Types;

namespace Torrinix.Stubs.EventHubs;

public sealed class EventHubsStandIn : IDisposable
{
    private readonly ContainerHost host;
    private readonly string[] partitionIds;

    public EventHubsStandIn(int partitions = 2)
    {
        partitionIds = Enumerable.Range(0, partitions).Select(i => i.ToString()).ToArray();
        Port = FreePort();
        host = new ContainerHost(new Address($"amqp://127.0.0.1:{Port}"));
        host.Listeners[0].SASL.EnableMechanism(new Symbol("MSSBCBS"), Amqp.Sasl.SaslProfile.Anonymous);
        host.Listeners[0].SASL.EnableAnonymousMechanism = true;
        // Every claims-based token request is answered 202 without checking it, unlike Event Hubs,
        // which validates the token.
        host.RegisterRequestProcessor("$cbs", new Requests(_ => (202, null)));
        host.RegisterRequestProcessor("$management", new Requests(Read));
        host.RegisterLinkProcessor(new Partitions(this));
        host.Open();
    }

    public int Port { get; }

    /// <summary>A connection string for <paramref name="hub"/> on this stand-in.</summary>
    public string ConnectionString(string hub)
        => $"Endpoint=sb://127.0.0.1:{Port};SharedAccessKeyName=stand-in;SharedAccessKey=c3RhbmQtaW4=;EntityPath={hub};UseDevelopmentEmulator=true";

    /// <summary>Every event received: hub, partition, partition key and body.</summary>
    public ConcurrentQueue<(string Hub, string Partition, string? PartitionKey, string Body)> Received { get; } = new();

    public void Dispose() => host.Close();

    private (int, object?) Read(Message request)
    {
        // Any hub name is answered as existing, whereas Event Hubs reports an unknown entity as
        // not found.
        var hub = (string)request.ApplicationProperties["name"];
        if ((string)request.ApplicationProperties["type"] == "com.microsoft:eventhub")
        {
            return (200, new Map { ["name"] = hub, ["created_at"] = DateTime.UtcNow, ["partition_ids"] = partitionIds });
        }

        var partition = (string)request.ApplicationProperties["partition"];
        var count = Received.Count(e => e.Hub == hub && e.Partition == partition);
        return (200, new Map
        {
            ["name"] = hub, ["partition"] = partition, ["begin_sequence_number"] = 0L,
            ["last_enqueued_sequence_number"] = (long)count - 1, ["last_enqueued_offset"] = (count - 1).ToString(),
            ["last_enqueued_time_utc"] = DateTime.UtcNow, ["is_partition_empty"] = count == 0,
        });
    }

    private void Accept(string address, Message message)
    {
        var parts = address.Trim('/').Split('/');
        foreach (var inner in Unbatch(message))
        {
            var body = inner.Body is byte[] bytes ? System.Text.Encoding.UTF8.GetString(bytes) : inner.Body?.ToString() ?? "";
            var key = inner.MessageAnnotations?[new Symbol("x-opt-partition-key")] as string;
            Received.Enqueue((parts[0], parts.Length > 2 ? parts[2] : "", key, body));
        }
    }

    // A batch (message format 0x80013700) carries each event as an encoded message in a data section.
    private static IEnumerable<Message> Unbatch(Message message)
    {
        if (message.Format != 0x80013700)
        {
            return [message];
        }

        var sections = message.BodySection is DataList list ? Enumerable.Range(0, list.Count).Select(i => list[i]) : [(Data)message.BodySection];
        return sections.Select(data => Message.Decode(new ByteBuffer(data.Binary, 0, data.Binary.Length, data.Binary.Length))).ToList();
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private sealed class Requests(Func<Message, (int Status, object? Body)> answer) : IRequestProcessor
    {
        public int Credit => 100;

        public void Process(RequestContext requestContext)
        {
            var (status, body) = answer(requestContext.Message);
            var response = new Message(body) { ApplicationProperties = new ApplicationProperties() };
            response.ApplicationProperties["status-code"] = status;
            response.ApplicationProperties["status-description"] = status == 202 ? "Accepted" : "OK";
            requestContext.Complete(response);
        }
    }

    private sealed class Partitions(EventHubsStandIn hub) : ILinkProcessor
    {
        public void Process(AttachContext attachContext)
        {
            var address = ((Target)attachContext.Attach.Target).Address;
            attachContext.Attach.OfferedCapabilities = attachContext.Attach.DesiredCapabilities;
            attachContext.Attach.MaxMessageSize = 1024 * 1024;
            if (attachContext.Attach.DesiredCapabilities?.Contains(new Symbol("com.microsoft:idempotent-producer")) == true)
            {
                // Every idempotent producer gets producer id 1 and epoch 0, whereas the service
                // assigns the ids itself.
                attachContext.Attach.Properties = new Fields
                {
                    [new Symbol("com.microsoft:producer-id")] = 1L,
                    [new Symbol("com.microsoft:producer-epoch")] = (short)0,
                    [new Symbol("com.microsoft:producer-sequence-number")] = -1,
                };
            }
            attachContext.Complete(new TargetLinkEndpoint(new Events(hub, address), attachContext.Link), 100);
        }
    }

    private sealed class Events(EventHubsStandIn hub, string address) : IMessageProcessor
    {
        public int Credit => 100;

        public void Process(MessageContext messageContext)
        {
            hub.Accept(address, messageContext.Message);
            messageContext.Complete();
        }
    }
}
