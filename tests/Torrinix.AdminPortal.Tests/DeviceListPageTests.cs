/*
 * Renders the portal's device list, map and DT control pages in bUnit against the shared harness
 * and checks what they show of the harness station. Each test first puts the station into a
 * freshly named group through AddGroupWithStationAsync. CreatePortalAsync then starts a local
 * static-file host for the portal's wwwroot and a signed-in portal context whose localStorage
 * lookup of the group id returns that group, so the page opens on it. Both the file host and the
 * portal are disposed with await using when each test ends.
 */
using Bunit;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Shared.Components.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Groups;
using Torrinix.Service.Tests;
using Torrinix.Device;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The device list pages (list, map, DT control) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class DeviceListPageTests(ServiceHarness harness)
{
    /// <summary>
    /// The serial StationRegistration gives for the harness station id; the tests search rendered
    /// text for this string rather than for the id.
    /// </summary>
    private string StationSerial => StationRegistration.SerialNumber(harness.StationId);

    /// <summary>A group the administrator holds a role in, with the harness station in it.</summary>
    private async Task<SelmelixGroup> AddGroupWithStationAsync()
    {
        // Makes sure the seeded actors exist before the admin client creates the group.
        await ActorSeed.EnsureAsync(harness);
        // A GUID in the name keeps this group apart from groups that earlier tests left in the
        // shared harness; the second argument is the current time in Unix seconds.
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Devices {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Device list"));
        // Adds the harness station so the group's device list has it to show.
        await harness.Admin.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);
        return group;
    }

    /// <summary>
    /// The portal signed in, its HttpClient (the app's own static files, e.g. files/cities.json) pointed at the portal's
    /// wwwroot as the host serves it; the in-process service doesn't serve the portal. The page opens on the group last
    /// chosen there, which the browser keeps (localStorage).
    /// </summary>
    private static async Task<(PortalPages.Portal Portal, WebApplication Files)> CreatePortalAsync(ServiceHarness harness, SelmelixGroup group)
    {
        // Walks up from the test binaries' folder until a parent holds the portal project's
        // wwwroot; if no ancestor has it, GetDirectoryName eventually yields null and the next
        // Path.Combine throws.
        var root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "007_TorrinixAdminPortal", "wwwroot")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar))!;
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the OS choose a free port; the address actually bound is read back from
        // files.Urls below.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        var files = builder.Build();
        // Serves only the static files under the wwwroot found above, so the portal's HttpClient
        // can fetch them over HTTP.
        files.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(Path.Combine(root, "007_TorrinixAdminPortal", "wwwroot")) });
        // Has to finish before Urls is read, since the port chosen for 0 is known only once the
        // host is listening.
        await files.StartAsync();
        var portal = await PortalPages.CreateAsync(harness);
        // Every localStorage.getItem call whose key ends in /groupId gets the test group's id, so
        // the page opens on that group; other JS calls stay answered loosely.
        portal.JSInterop.Setup<string>("localStorage.getItem", i => $"{i.Arguments[0]}".EndsWith("/groupId")).SetResult(group.Id.ToString());
        portal.Services.GetRequiredService<HttpClient>().BaseAddress = new Uri(files.Urls.First().TrimEnd('/') + "/");
        return (portal, files);
    }

    [Fact]
    public async Task The_devices_page_lists_the_station_of_my_group_with_the_status_and_os_version_it_reported()
    {
        var group = await AddGroupWithStationAsync();
        // As the station reports its status once it is up, and the version it runs once an OS update is installed (stubs/Device).
        var reported = DateTimeOffset.UtcNow.AddMinutes(-3).ToUnixTimeSeconds();
        Assert.True(await harness.Station.Devices.Selmelix[harness.StationId].Request().NotifyStatusUpdateAsync(
            new SelmelixStatusUpdateRequest(new SelmelixDeviceStatus(DeviceStatus.OnlineHealthy, lastUpdateDate: reported))));
        // A random minor version, such as 2.417.0, lets the assertion tell this run's report from
        // one an earlier test left on the same station.
        var version = $"2.{Random.Shared.Next(1000)}.0";
        Assert.True(await harness.Station.Devices.Selmelix[harness.StationId].Request().NotifyFirmwareStatusRequestAsync(
            new SelmelixFirmwareStatusNotificationRequest(1, FirmwareStatus.Installed, version)));
        var (portal, files) = await CreatePortalAsync(harness, group);
        await using var _ = files;
        // await using disposes in reverse order: the portal goes first, then the file host it
        // fetches from.
        await using var __ = portal;
        // Renders the popover and dialog hosts the page's MudBlazor popups need, as MainLayout
        // does.
        portal.RenderDialogHost();
        var page = portal.Render<Devices>();
        // The whole block is retried until every assertion passes, so the group name, the row and
        // the grid item's fields may arrive in separate renders.
        portal.WaitFor(page, () =>
        {
            Assert.Equal(group.Name, page.Find(".select-group-lg input").GetAttribute("value"));
            Assert.Contains(StationSerial, page.Find("tbody").TextContent);
            // Single fails if the grid holds the station twice or not at all.
            var station = page.FindComponent<MyDataGrid<Models.Device>>().Instance.Items.Single(d => d.SerialNumber == StationSerial);
            // Compares the four fields as one tuple, so a failure shows all of them at once; the
            // expected time is the reported Unix seconds as a UTC DateTime.
            Assert.Equal((nameof(DeviceStatus.OnlineHealthy), StationRegistration.FullAddress, DateTimeOffset.FromUnixTimeSeconds(reported).UtcDateTime, version),
                (station.Status, station.Location, station.LastUpdateDateTimeUtc, station.FirmwareVersion));
        });

        // A serial no device has filters the station out; the change is raised inside InvokeAsync
        // so it runs on the renderer's dispatcher.
        await page.InvokeAsync(() => page.Find("input[placeholder='Serial number']").Change("no-such-serial"));

        portal.WaitFor(page, () => Assert.DoesNotContain(StationSerial, page.Find("tbody").TextContent));
    }

    [Fact]
    public async Task A_next_page_the_service_fails_to_return_leaves_the_list_out_of_its_loading_state()
    {
        var group = await AddGroupWithStationAsync();
        var (portal, files) = await CreatePortalAsync(harness, group);
        await using var _ = files;
        await using var __ = portal;
        portal.RenderDialogHost();
        var page = portal.Render<Devices>();
        portal.WaitFor(page, () => Assert.Contains(StationSerial, page.Find("tbody").TextContent));
        // The grid component whose private paging state the next lines drive by reflection.
        var list = page.FindComponent<DevicesGrid>();
        // Next with a continuation token the store does not know: the group service reports the failure and returns no page.
        const System.Reflection.BindingFlags member = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        // Writes a continuation token the store does not recognise into the private nextToken
        // field; if that field is renamed, GetField returns null and the ! makes SetValue throw.
        typeof(DevicesListBase).GetField("nextToken", member)!.SetValue(list.Instance, "{\"token\":\"+RID:x#RTD:e30=\"}");
        // Calls the private LoadNextPageAsync on the dispatcher and awaits the Task it returns.
        await list.InvokeAsync(() => (Task)typeof(DevicesListBase).GetMethod("LoadNextPageAsync", member)!.Invoke(list.Instance, null)!);

        // Errors collects the exceptions of ErrorEvents published on the portal's event bus, so
        // the failed page load shows up there.
        portal.WaitFor(page, () => Assert.NotEmpty(portal.Errors));
        // The grid's Loading flag has to drop back to false even though no page came back.
        portal.WaitFor(page, () => Assert.False(page.FindComponent<MyDataGrid<Models.Device>>().Instance.Loading));
    }

    [Fact]
    public async Task The_map_view_puts_a_marker_for_the_station_of_my_group()
    {
        var group = await AddGroupWithStationAsync();
        var (portal, files) = await CreatePortalAsync(harness, group);
        await using var _ = files;
        await using var __ = portal;
        portal.RenderDialogHost();
        var page = portal.Render<Devices>();
        // The station's serial first appears in the list view; the test waits for it before
        // switching views.
        portal.WaitFor(page, () => Assert.Contains(StationSerial, page.Markup));

        // Finds the view toggle by its label text, so renaming the button breaks this lookup.
        await page.InvokeAsync(() => page.FindAll("button").First(b => b.TextContent.Contains("Map view")).Click());

        // The marker for the station is expected as its serial in the text of the markers
        // placeholder element.
        portal.WaitFor(page, () => Assert.Contains(StationSerial, page.Find(".google-map-placeholder-markers").TextContent));
    }

    [Fact]
    public async Task The_dt_control_list_shows_the_station_and_a_row_click_opens_its_dt_control()
    {
        var group = await AddGroupWithStationAsync();
        var (portal, files) = await CreatePortalAsync(harness, group);
        await using var _ = files;
        await using var __ = portal;
        var navigation = portal.Services.GetRequiredService<Microsoft.AspNetCore.Components.NavigationManager>();
        // Navigates before rendering so DTControl starts at /dtcontrol, the base a row click
        // navigates from.
        navigation.NavigateTo("/dtcontrol");
        portal.RenderDialogHost();
        var page = portal.Render<DTControl>();
        portal.WaitFor(page, () => Assert.Contains(StationSerial, page.Markup));

        await page.InvokeAsync(() => page.FindAll("tbody tr").First(r => r.TextContent.Contains(StationSerial)).Click());

        // The row click navigates to /dtcontrol/ followed by the station id.
        Assert.EndsWith($"/dtcontrol/{harness.StationId}", navigation.Uri);
    }
}
