using Bunit;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using MudBlazor;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Devices;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.Notifications;
using Torrinix.Common.Simulator;
using Torrinix.Device;
using Torrinix.GeoEncoding;
using Torrinix.Service.Tests;

namespace Torrinix.AdminPortal.Tests;

/// <summary>
/// The portal's live notifications (the device page's status, the bell) rendered with the portal's services against
/// the service stand-in: what the registered, connected station sends of itself reaches the page subscribed to it.
/// </summary>
[Collection(PortalPagesCollection.Name)]
public class NotificationPageTests(ServiceHarness harness) : IAsyncLifetime
{
    public async Task InitializeAsync()
    {
        await ActorSeed.EnsureAsync(harness);
        harness.ResetStation();
        // The station's handler with its own client: it reports the progress of a firmware update it takes.
        harness.StationAnswer = new StationHandler(NullLogger.Instance) { Station = harness.Station }.HandleAsync;
    }

    public Task DisposeAsync()
    {
        harness.ResetStation();
        return Task.CompletedTask;
    }

    [Fact]
    public async Task The_bell_shows_the_result_the_station_reports_after_a_firmware_update_and_lets_its_subscription_go()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var popovers = portal.Render<MudPopoverProvider>();
        var bell = portal.Render<NotificationButton>();
        var subscriptions = portal.Services.GetRequiredService<ISubscriptionService>();
        var firmware = new FirmwareInfo("os.bin", new Uri(harness.BaseAddress, "firmware/Ara/OS/9.1/os.bin"), "Ara", "OS", "9.1");

        // As the firmware card does on Proceed: the device's subscription for the update, then the update itself.
        await subscriptions.AddToFirmwareSupscriptionsAsync(harness.StationId, firmware, "SN-BELL");
        Assert.True((await portal.Services.GetRequiredService<IConfigurationService>().UpdateSelmelixFirmwareAsync(harness.StationId, firmware)).Result);

        portal.WaitFor(bell, () => Assert.True(bell.FindComponent<MudBadge>().Instance.Visible));
        bell.Find("button").Click();
        portal.WaitFor(popovers, () =>
        {
            Assert.Contains("SN-BELL", popovers.Markup);
            Assert.Contains("Installed", popovers.Markup);
        });
        // The update is over and no page of the station is open: the bell lets the device's subscription go.
        var isSubscribed = subscriptions.GetType().GetMethod("IsSubscribed")!;
        portal.WaitFor(bell, () => Assert.False((bool)isSubscribed.Invoke(subscriptions, [harness.StationId])!));
        // One card for the station's report, though the station's controller and the service's both announce it.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(popovers.Markup, "SN-BELL"));
    }

    [Fact]
    public async Task A_firmware_result_let_go_for_another_device_keeps_the_open_device_page_subscribed()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var subscriptions = portal.Services.GetRequiredService<ISubscriptionService>();
        var isSubscribed = subscriptions.GetType().GetMethod("IsSubscribed")!;
        // Another device of the administrator's, whose update was started from its page earlier.
        var other = Guid.NewGuid();
        await harness.Admin.VertexContainer.CreateAsync(new SelmelixDevice(other, new Point(0, 0), 0, "Other", ActorSeed.AdminId(harness), "SN-OTHER", 60));
        await subscriptions.AddToFirmwareSupscriptionsAsync(other, new FirmwareInfo("os.bin", new Uri(harness.BaseAddress, "firmware/Ara/OS/9.1/os.bin"), "Ara", "OS", "9.1"), "SN-OTHER");
        // As the layout does when the station's page opens: the current device and its subscription.
        portal.Services.GetRequiredService<AppData>().CurrentDeviceID = harness.StationId;
        await subscriptions.SubscribeToCurrentDeviceAsync(harness.StationId);
        Assert.True((bool)isSubscribed.Invoke(subscriptions, [other])!);

        // The other update is over: the bell lets its subscription go, the last firmware record.
        await subscriptions.DisposeFirmwareUpdateAsync(other);

        Assert.False((bool)isSubscribed.Invoke(subscriptions, [other])!);
        Assert.True((bool)isSubscribed.Invoke(subscriptions, [harness.StationId])!);
    }

    [Fact]
    public async Task The_device_page_shows_the_status_the_station_reports_live()
    {
        await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId)]);
        await using var portal = await PortalPages.CreateAsync(harness);
        var page = portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "status"));
        portal.WaitFor(page, () => Assert.Contains(page.FindComponents<StatusChip>(), c => c.Instance.Status == nameof(DeviceStatus.OnlineHealthy)));
        // As the layout does when a device's page opens: the subscription to the device.
        await portal.Services.GetRequiredService<ISubscriptionService>().SubscribeToCurrentDeviceAsync(harness.StationId);

        Assert.True(await harness.Station.Devices.Selmelix[harness.StationId].Request().NotifyStatusUpdateAsync(new SelmelixStatusUpdateRequest(new SelmelixDeviceStatus(DeviceStatus.OnlineError))));

        portal.WaitFor(page, () => Assert.Contains(page.FindComponents<StatusChip>(), c => c.Instance.Status == nameof(DeviceStatus.OnlineError)));
    }
}
