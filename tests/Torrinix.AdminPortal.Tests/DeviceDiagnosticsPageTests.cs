using System.IO.Compression;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Groups;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.DeviceActivities;
using Torrinix.AdminPortal.Shared.Components.DeviceConfigurations;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Service.Tests;

namespace Torrinix.AdminPortal.Tests;

/// <summary>
/// The device's diagnostics tabs (events, logs, activity, configuration) rendered with the portal's services against
/// the service stand-in; the device data is read and written through 002's providers in the portal's container, in Azurite.
/// </summary>
[Collection(PortalPagesCollection.Name)]
public class DeviceDiagnosticsPageTests(ServiceHarness harness)
{
    /// <summary>The signed-in user's role on the station, as the device details page stores it.</summary>
    private async Task<PortalPages.Portal> PortalAsync()
    {
        await ActorSeed.EnsureAsync(harness);
        var portal = await PortalPages.CreateAsync(harness);
        portal.Services.GetRequiredService<IUserRoleStore>().UpdateDeviceUserRole(harness.StationId, UserRole.Administrator);
        return portal;
    }

    [Fact]
    public async Task The_events_tab_lists_the_events_the_station_sends_and_exports_them()
    {
        await using var portal = await PortalAsync();
        harness.RunStation(out var reports);
        reports.Event("2001", "Availability", "Inoperative");
        // The service has stored the event once the station's own request for the events finds it.
        for (var i = 0; i < 50 && !(await harness.Admin.Devices.Selmelix[harness.StationId].Request().GetEventsAsync(new EventFilter(["2001"]))).Results.Any(); i++)
            await Task.Delay(200);

        portal.RenderDialogHost();
        var page = portal.Render<DeviceEvents>(p => p.Add(x => x.Id, harness.StationId.ToString()));
        portal.WaitFor(page, () => Assert.Contains("2001", page.Markup));
        page.FindAll("button").Single(b => b.TextContent.Contains("export", StringComparison.OrdinalIgnoreCase)).Click();

        portal.WaitFor(page, () => Assert.Contains(portal.JSInterop.Invocations, i => i.Identifier == "downloadFileFromStream"));
    }

    [Fact]
    public async Task The_diagnostics_opened_by_their_address_on_the_logs_end_the_loading_state()
    {
        await ActorSeed.EnsureAsync(harness);
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Group {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Diagnosed stations"));
        await harness.Admin.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);
        await using var portal = await PortalPages.CreateAsync(harness);
        portal.RenderDialogHost();
        portal.Services.GetRequiredService<Microsoft.AspNetCore.Components.NavigationManager>().NavigateTo($"/devices/{harness.StationId}/diagnostics?tab=log");
        var loading = portal.Services.GetRequiredService<ILoadingStateStore>();

        var page = portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "diagnostics"));

        portal.WaitFor(page, () =>
        {
            Assert.True(portal.Services.GetRequiredService<IUserRoleStore>().GetDeviceUserRole(harness.StationId).IsAdmin());
            Assert.NotNull(page.FindComponent<LogTab>());
            Assert.False(loading.IsLoading);
        });
    }

    [Fact]
    public async Task The_log_tab_downloads_the_log_the_station_uploaded_when_the_service_asked_for_it()
    {
        await using var portal = await PortalAsync();
        harness.RunStation(out var reports);
        // A station's heartbeat: the service asks it for its log, which it uploads where the request says.
        reports.Heartbeat();
        var day = DateTime.UtcNow.Date;
        for (var i = 0; i < 50 && !harness.StationRequests.Any(r => r is GetLogRequestMessage); i++)
            await Task.Delay(200);
        await Task.Delay(1000);

        var page = portal.Render<LogTab>(p => p.Add(x => x.DeviceId, harness.StationId.ToString()));
        var picker = page.FindComponent<MudDateRangePicker>();
        await page.InvokeAsync(() => picker.Instance.DateRangeChanged.InvokeAsync(new DateRange(day.AddDays(-1), day)));
        page.FindAll("button").Single(b => b.TextContent.Contains("export", StringComparison.OrdinalIgnoreCase)).Click();

        portal.WaitFor(page, () => Assert.Contains(portal.JSInterop.Invocations, i => i.Identifier == "downloadFileFromStream"));
        var zip = (byte[])portal.JSInterop.Invocations.Single(i => i.Identifier == "downloadFileFromStream").Arguments[1]!;
        using var archive = new ZipArchive(new MemoryStream(zip));
        Assert.Contains(archive.Entries, e => new StreamReader(e.Open()).ReadToEnd().StartsWith("station log "));
    }

    [Fact]
    public async Task A_new_activity_written_in_the_dialog_is_listed_on_the_activity_tab()
    {
        var title = $"Fan {Random.Shared.Next(100000, 999999)}";
        await using var portal = await PortalAsync();
        var dialogs = portal.RenderDialogHost();

        var page = portal.Render<DeviceActivityTab>(p => p.Add(x => x.DeviceId, harness.StationId.ToString()));
        page.WaitForElement("button.create-button").Click();
        // The dialog is ready once it shows its creator, the signed-in user (it reads the device's id after that).
        portal.WaitFor(dialogs, () => Assert.Contains("Portal Administrator", dialogs.Markup));
        dialogs.Find(".title-field input").Change(title);
        dialogs.Find("textarea").Input("Replaced the inverter fan.");
        dialogs.WaitForAssertion(() => Assert.False(dialogs.FindAll(".mud-dialog-actions button").Last().HasAttribute("disabled")));
        dialogs.FindAll(".mud-dialog-actions button").Last().Click();

        portal.WaitFor(page, () => Assert.Contains(title, page.Markup));
    }

    [Fact]
    public async Task A_main_breaker_saved_on_the_configuration_tab_reaches_the_station_which_still_opens()
    {
        // The user reaches the station through a group they made (its creator is its administrator) holding it.
        await ActorSeed.EnsureAsync(harness);
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Group {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Configured stations"));
        await harness.Admin.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);
        await using var portal = await PortalAsync();
        harness.ResetStation();
        portal.RenderDialogHost();
        var amps = new uint[] { 100, 125, 150, 200, 225, 250, 300, 400 }[Random.Shared.Next(8)];

        var page = portal.Render<DeviceConfiguration>(p => p.Add(x => x.DeviceGuid, harness.StationId.ToString()).Add(x => x.Status, "Available"));
        portal.WaitFor(page, () => Assert.False(page.FindComponent<MudSelect<uint?>>().Instance.Disabled));
        // Loaded, the tab ends the page's loading state (the page opened on it by its address stays usable).
        Assert.False(portal.Services.GetRequiredService<ILoadingStateStore>().IsLoading);
        var breaker = page.FindComponent<MudSelect<uint?>>().Instance;
        if (breaker.Value == amps)
            amps = amps == 100 ? 125u : 100u;
        await page.InvokeAsync(() => breaker.ValueChanged.InvokeAsync(amps));
        var save = () => page.FindAll(".device-configuration .justify-end button").Last();
        page.WaitForAssertion(() => Assert.False(save().HasAttribute("disabled")));
        save().Click();

        portal.WaitFor(page, () =>
        {
            var sent = harness.StationRequests.OfType<SetConfigurationGrainRequestMessage>().SelectMany(m => m.Request.Components).OfType<HomeConfiguration>();
            Assert.Contains(sent, c => c.MainBreakerAmps == amps);
            Assert.Contains(portal.Services.GetRequiredService<ISnackbar>().ShownSnackbars, s => s.Severity == Severity.Success);
        });
        // What the station took is the station's configuration, as the portal reads it next.
        Assert.Contains((await harness.Admin.Devices.Selmelix[harness.StationId].Request().GetConfigurationAsync())!.Components, c => c is HomeConfiguration { MainBreakerAmps: var a } && a == amps);
        // The save gave the station its Home sub-device; the station's page still finds the user's role through the group.
        await using var reopened = await PortalPages.CreateAsync(harness);
        reopened.RenderDialogHost();
        var details = reopened.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "config"));
        reopened.WaitFor(details, () => Assert.True(reopened.Services.GetRequiredService<IUserRoleStore>().GetDeviceUserRole(harness.StationId).IsAdmin()));
    }

    [Fact]
    public async Task The_configuration_opened_by_its_address_is_enabled_once_the_device_page_has_read_the_users_role()
    {
        // The user reaches the station through a group they made (its creator is its administrator) holding it.
        await ActorSeed.EnsureAsync(harness);
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Group {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Configured stations"));
        await harness.Admin.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);
        await using var portal = await PortalPages.CreateAsync(harness);
        harness.ResetStation();
        portal.RenderDialogHost();
        // The tab, opened by its address (F5), has loaded before the device page has read the user's role on the station.
        var tab = portal.Render<DeviceConfiguration>(p => p.Add(x => x.DeviceGuid, harness.StationId.ToString()).Add(x => x.Status, "Available"));
        portal.WaitFor(tab, () => Assert.NotEqual(ConfigState.Loading, tab.FindComponent<HomesConfiguration>().Instance.MainState));

        portal.Render<DeviceDetails>(p => p.Add(x => x.Id, harness.StationId.ToString()).Add(x => x.Tab, "config"));

        portal.WaitFor(tab, () => Assert.False(tab.FindComponent<MudSelect<uint?>>().Instance.Disabled));
    }
}
