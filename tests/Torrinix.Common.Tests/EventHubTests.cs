/*
 * Tests the Event Hubs path: the broker sends each device's JSON strings to the named hub with the
 * device id as partition key. A second test checks that the telemetry helper groups serialized
 * telemetry by device. The broker reads its hub list from an IOptionsMonitor, supplied here by a
 * fixed options class, and matches hubs by name.
 */
using Microsoft.Extensions.Options;
using Torrinix.Actors.Devices;
using Torrinix.Common.Azure.EventHub;
using Torrinix.Common.Configuration;
using Torrinix.Common.Simulator;
using Torrinix.Stubs.EventHubs;

namespace Torrinix.Common.Tests;

/// <summary>
/// Event Hubs publishing: the events the broker enqueues are built per device, the device id being the partition key,
/// and reach the hub (stubs/EventHubs, an AMQP stand-in on 127.0.0.1).
/// </summary>
public class EventHubTests
{
    [Fact]
    public async Task Broker_PublishesEachDevicesEventsWithItsIdAsPartitionKey()
    {
        using var hubs = new EventHubsStandIn();
        var options = new EventHubsOption { EventHubs = [new EventHubOptions { EventHubName = "telemetry", ConnectionStrings = [hubs.ConnectionString("telemetry")] }] };
        var (a, b) = (Guid.NewGuid().ToString(), Guid.NewGuid().ToString());

        // Received is read only after the broker is disposed; the test relies on every queued
        // event having been sent by then.
        await using (var broker = new EventHubBroker(new StaticOptions(options)))
        {
            // The empty string is not sent, so device a receives only n1 and n2, in their original
            // order.
            await broker.PublishDataAsync(new Dictionary<string, List<string>> { [a] = ["{\"n\":1}", "", "{\"n\":2}"], [b] = ["{\"n\":3}"] }, "telemetry");
            // A hub name missing from the options sends nothing and raises no error, which is why
            // every received event is on telemetry.
            await broker.PublishDataAsync(new Dictionary<string, List<string>> { [a] = ["{\"n\":4}"] }, "unknown");
        }

        var received = hubs.Received.ToList();
        Assert.Equal(["{\"n\":1}", "{\"n\":2}"], received.Where(e => e.PartitionKey == a).Select(e => e.Body));
        Assert.Equal(["{\"n\":3}"], received.Where(e => e.PartitionKey == b).Select(e => e.Body));
        Assert.All(received, e => Assert.Equal("telemetry", e.Hub));
    }

    /// <summary>
    /// Always returns the same options, and OnChange registers nothing, so the broker never sees an
    /// update.
    /// </summary>
    private sealed class StaticOptions(EventHubsOption value) : IOptionsMonitor<EventHubsOption>
    {
        public EventHubsOption CurrentValue => value;

        public EventHubsOption Get(string? name) => value;

        public IDisposable? OnChange(Action<EventHubsOption, string?> listener) => null;
    }

    [Fact]
    public async Task IntervalTelemetry_IsSerializedPerDevice()
    {
        var (a, b) = (Guid.NewGuid(), Guid.NewGuid());
        var day = new DateTimeOffset(2026, 3, 2, 0, 0, 0, TimeSpan.Zero);
        // Device a has two days and device b one. The helper yields one key per device, and a's
        // list holds two JSON strings that each contain a's id.
        DeviceTelemetry[] telemetry =
        [
            SimulatorHelperTelemetry.CreateSelmelixTelemetryInIntervalPerDay(a, day, "UTC"),
            SimulatorHelperTelemetry.CreateSelmelixTelemetryInIntervalPerDay(b, day, "UTC"),
            SimulatorHelperTelemetry.CreateSelmelixTelemetryInIntervalPerDay(a, day.AddDays(1), "UTC"),
        ];

        var events = await EventHubTelemetryHelper.ConstructStringDataAsync(telemetry);

        Assert.Equal(new[] { a.ToString(), b.ToString() }.Order(), events!.Keys.Order());
        Assert.Equal(2, events[a.ToString()].Count);
        Assert.All(events[a.ToString()], json => Assert.Contains(a.ToString(), json, StringComparison.OrdinalIgnoreCase));
    }
}
