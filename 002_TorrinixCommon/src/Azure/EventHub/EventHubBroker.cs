/*
 * Publishes strings and serialized messages to Azure Event Hubs through buffered producer clients,
 * one per configured hub name. The constructor builds the clients up front from the current
 * options and attaches success and failure handlers that only write traces. Each publish call
 * looks up a client by hub name and enqueues events, so batching and sending happen later inside
 * the client. Both publish overloads catch exceptions raised inside their body and record them as
 * a trace and on a telemetry operation. An unknown hub name or input with nothing to send is
 * ignored without error. DisposeAsync disposes every client once and empties the map.
 */
using System.Collections.Concurrent;
using Azure.Messaging.EventHubs;
using Azure.Messaging.EventHubs.Producer;
using Torrinix.Actors.Devices;
using Torrinix.Common.Configuration;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Microsoft.Extensions.Options;

namespace Torrinix.Common.Azure.EventHub;

using Telemetry = Torrinix.Telemetry.Telemetry;

public sealed class EventHubBroker : IEventHubBroker, ITelemetryType, IAsyncDisposable
{
    /// <summary>
    /// Keyed by event hub name and filled only in the constructor, so a hub added to configuration
    /// later has no client and its publishes are dropped.
    /// </summary>
    private ConcurrentDictionary<string, EventHubBufferedProducerClient> EventHubProducerClientByName { get; set; } =
        new();

    private readonly EventHubsOption eventHubsOption;
    private bool disposed;
    private readonly string gmDeviceId = "2875af86-e302-4b37-ac5e-c4760e3dbc9d";

    /// <summary>
    /// Shared by every client: at most 10 buffered events per partition, a flush after waiting up
    /// to 10 seconds, and idempotent retries.
    /// </summary>
    private readonly EventHubBufferedProducerClientOptions clientOptions =
        new()
        {
            MaximumWaitTime = TimeSpan.FromSeconds(10),
            MaximumConcurrentSends = 5,
            MaximumConcurrentSendsPerPartition = 5,
            MaximumEventBufferLengthPerPartition = 10,
            EnableIdempotentRetries = true
        };

    public EventHubBroker(IOptionsMonitor<EventHubsOption> eventHubsOption)
    {
        // CurrentValue is read once, so option changes after construction are not picked up.
        this.eventHubsOption = eventHubsOption.CurrentValue;
        InitializeProducerClients();
        Telemetry.TrackTrace("EventHubBroker initialized");
    }

    public async ValueTask DisposeAsync()
    {
        if (disposed)
        {
            return;
        }

        Telemetry.TrackTrace("EventHubBroker disposing event hub");
        // Set before the awaited disposal, so a second call returns at the check above instead of
        // disposing the clients again.
        disposed = true;
        await EventHubProducerClientByName.Values.DisposeAllAsync();
        EventHubProducerClientByName.Clear();
    }

    /// <summary>
    /// values maps a partition key to payload strings, and each non-empty string becomes one event
    /// with that key. For example, {"d1": ["a", "", "b"]} enqueues two events keyed "d1", while the
    /// trace reports items: 3 because Count includes the empty string.
    /// </summary>
    public async Task PublishDataAsync(
        Dictionary<string, List<string>> values,
        string eventHubName,
        CancellationToken cancellationToken = default
    )
    {
        var operation = Telemetry.TrackOperation<EventHubBroker>();
        try
        {
            if (values.Any() && EventHubProducerClientByName.TryGetValue(eventHubName, out var producer))
            {
                foreach (var batch in values)
                {
                    var itemsToPublish = batch.Value.Where(x => !string.IsNullOrEmpty(x));
                    foreach (var item in itemsToPublish)
                    {
                        EnqueueEventOptions options = new() { PartitionKey = batch.Key };
                        EventData eventData = new(item);
                        // Enqueueing only buffers the event, so a failed send shows up later in
                        // the SendEventBatchFailedAsync handler rather than as an exception here.
                        _ = await producer
                            .EnqueueEventAsync(eventData, options, cancellationToken)
                            .ConfigureAwait(false);
                    }
                    Telemetry.TrackTrace(
                        $"{nameof(EventHubBroker)}:  Publishing IntervalTelemetry - ProducerId: {producer.Identifier},  items: {batch.Value.Count},  DeviceId: {batch.Key}",
                        TorrinixLogLevel.Trace
                    );
                }
            }
        }
        catch (Exception ex)
        {
            Telemetry.TrackTrace($"EventHubBroker: Error {ex.Message}", TorrinixLogLevel.Error);
            operation.TrackException(ex);
        }
        finally
        {
            operation?.Dispose();
        }
    }

    /// <summary>
    /// Only IMessage or DeviceTelemetry values yield data, and any other T is dropped. A value that
    /// is both is serialized twice, and the DeviceTelemetry result and id win.
    /// </summary>
    public async Task PublishDataAsync<T>(T value, string eventHubName, CancellationToken cancellationToken = default)
    {
        var operation = Telemetry.TrackOperation<EventHubBroker>();
        var type = string.Empty;
        try
        {
            string? serializeData = null;
            var id = string.Empty;
            if (value is IMessage msg)
            {
                serializeData = await EventHubTelemetryHelper.ConstructStringDataAsync(msg).ConfigureAwait(false);
                id = msg.ActorId.ToString();
            }

            if (value is DeviceTelemetry telemetry)
            {
                serializeData = await EventHubTelemetryHelper
                    .ConstructStringDataAsync(telemetry)
                    .ConfigureAwait(false);
                id = telemetry.DeviceId.ToString();
                type = telemetry.TelemetryType.ToString();
            }

            if (!string.IsNullOrEmpty(serializeData) && EventHubProducerClientByName.TryGetValue(eventHubName, out var producer))
            {
                EnqueueEventOptions options = new() { PartitionKey = id };
                // The trace is written only for telemetry whose id equals gmDeviceId.
                if (!string.IsNullOrEmpty(type) && id == gmDeviceId)
                {
                    Telemetry.TrackTrace(
                        $"{nameof(EventHubBroker)}:  Enquing telemetry {type} data for {gmDeviceId}, eventHubName {eventHubName}",
                        TorrinixLogLevel.Trace
                    );
                }

                EventData eventData = new(serializeData);

                _ = await producer.EnqueueEventAsync(eventData, options, cancellationToken).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            Telemetry.TrackTrace($"EventHubBroker: Error {ex.Message}", TorrinixLogLevel.Error);
            operation.TrackException(ex);
        }
        finally
        {
            operation?.Dispose();
        }
    }

    private void InitializeProducerClients()
    {
        foreach (var eh in eventHubsOption.EventHubs)
        {
            // Only the first connection string is used, and an empty list passes null to the
            // client constructor.
            var connectionString = eh.ConnectionStrings.FirstOrDefault();

            // A repeated hub name overwrites the earlier entry, leaving the map with the last
            // client built.
            var producer = (EventHubProducerClientByName[eh.EventHubName] = new EventHubBufferedProducerClient(
                connectionString,
                eh.EventHubName,
                clientOptions
            ));

            if (producer is not null)
            {
                producer.SendEventBatchFailedAsync += args =>
                {
                    Telemetry.TrackTrace(
                        $"EventHubBroker failed publishing events.  Error: '{args.Exception.Message}'",
                        TorrinixLogLevel.Error
                    );
                    return Task.CompletedTask;
                };

                producer.SendEventBatchSucceededAsync += args =>
                {
                    Telemetry.TrackTrace(
                        $"{nameof(EventHubBroker)} sent batch of {args.EventBatch.Count} events, partition {args.PartitionId}, event hub {producer.EventHubName}",
                        TorrinixLogLevel.Trace
                    );
                    return Task.CompletedTask;
                };
            }
        }
    }
}
