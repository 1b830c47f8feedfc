/*
 * Checks that a heartbeat sent through the station's client reaches a subscription the admin holds
 * on the same station. The Received observer pushes every notification into a channel. The test
 * subscribes first and then sends. It then reads from the channel until a heartbeat arrives, or
 * until a 10 second timeout cancels the read and fails the test.
 */
using System.Threading.Channels;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Messaging;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The station's own messages reach a subscriber of its stream: what the station sends through its
/// ClientDeviceContext is announced to the administrator subscribed as the portal's SubscriptionService does.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public sealed class DeviceNotificationTests(ServiceHarness harness)
{
    /// <summary>
    /// The unbounded channel means OnNextAsync never waits for the reader. Errors and completion
    /// are ignored, so only the timeout can end the wait.
    /// </summary>
    private sealed class Received : IAsyncObserver<NotificationMessage>
    {
        public Channel<NotificationMessage> Messages { get; } = Channel.CreateUnbounded<NotificationMessage>();
        public Task OnNextAsync(NotificationMessage value) => Messages.Writer.WriteAsync(value).AsTask();
        public Task OnErrorAsync(Exception error) => Task.CompletedTask;
        public Task OnCompletedAsync() => Task.CompletedTask;
    }

    [Fact]
    public async Task TheStationsHeartbeatReachesASubscriberOfTheStation()
    {
        var received = new Received();
        // Subscribing before the heartbeat is sent means the notification cannot be missed. The
        // subscription is disposed when the test ends.
        await using var subscription = await harness.Admin.Devices.Selmelix[harness.StationId].Request().SubscribeAsync(received);

        await harness.Station.Devices.Selmelix[harness.StationId].Request().SendHeartbeatAsync(new HeartbeatRequest());

        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        NotificationMessage message;
        // Other notifications from the station may arrive first, so they are skipped until a
        // heartbeat comes.
        do message = await received.Messages.Reader.ReadAsync(timeout.Token);
        while (message is not HeartbeatNotificationMessage);
        Assert.Equal(harness.StationId, message.ActorId);
    }
}
