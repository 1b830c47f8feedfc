using Bunit;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using MudBlazor;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Services.Devices;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.Notifications;
using Torrinix.Common.Simulator;
using Torrinix.Device;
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
