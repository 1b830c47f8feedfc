using Torrinix.Actors.Devices;
using Torrinix.Common.Azure.EventHub;
using Torrinix.Common.Simulator;

namespace Torrinix.Common.Tests;

/// <summary>
/// D5: Event Hubs publishing as far as it runs without a server (Event Hubs has no local stand-in): the events the broker
/// enqueues are built per device, the device id being the partition key.
/// </summary>
public class EventHubTests
{
    [Fact]
    public async Task IntervalTelemetry_IsSerializedPerDevice()
    {
        var (a, b) = (Guid.NewGuid(), Guid.NewGuid());
        var day = new DateTimeOffset(2026, 3, 2, 0, 0, 0, TimeSpan.Zero);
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
