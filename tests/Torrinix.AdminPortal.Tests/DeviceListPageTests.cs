using Bunit;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Torrinix.AdminPortal.Pages;
using Torrinix.Actors.Groups;
using Torrinix.Service.Tests;
using Torrinix.Device;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The device list pages (jobs A5-A7) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class DeviceListPageTests(ServiceHarness harness)
{
    private string StationSerial => StationRegistration.SerialNumber(harness.StationId);

    /// <summary>A group the administrator holds a role in, with the harness station in it.</summary>
    private async Task<SelmelixGroup> AddGroupWithStationAsync()
    {
        await ActorSeed.EnsureAsync(harness);
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Devices {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Device list"));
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
        var root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "007_TorrinixAdminPortal", "wwwroot")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar))!;
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        var files = builder.Build();
        files.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(Path.Combine(root, "007_TorrinixAdminPortal", "wwwroot")) });
        await files.StartAsync();
        var portal = await PortalPages.CreateAsync(harness);
        portal.JSInterop.Setup<string>("localStorage.getItem", i => $"{i.Arguments[0]}".EndsWith("/groupId")).SetResult(group.Id.ToString());
        portal.Services.GetRequiredService<HttpClient>().BaseAddress = new Uri(files.Urls.First().TrimEnd('/') + "/");
        return (portal, files);
    }

    [Fact]
    public async Task The_devices_page_lists_the_station_of_my_group()
    {
        var group = await AddGroupWithStationAsync();
        var (portal, files) = await CreatePortalAsync(harness, group);
        await using var _ = files;
        await using var __ = portal;
        portal.RenderDialogHost();
        var page = portal.Render<Devices>();
        portal.WaitFor(page, () =>
        {
            Assert.Contains(group.Name, page.Find(".select-group-lg").TextContent);
            Assert.Contains(StationSerial, page.Find("tbody").TextContent);
        });

        await page.InvokeAsync(() => page.Find("input[placeholder='Serial number']").Change("no-such-serial"));

        portal.WaitFor(page, () => Assert.DoesNotContain(StationSerial, page.Find("tbody").TextContent));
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
        portal.WaitFor(page, () => Assert.Contains(StationSerial, page.Markup));

        await page.InvokeAsync(() => page.FindAll("button").First(b => b.TextContent.Contains("Mapview")).Click());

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
        navigation.NavigateTo("/dtcontrol");
        portal.RenderDialogHost();
        var page = portal.Render<DTControl>();
        portal.WaitFor(page, () => Assert.Contains(StationSerial, page.Markup));

        await page.InvokeAsync(() => page.FindAll("tbody tr").First(r => r.TextContent.Contains(StationSerial)).Click());

        Assert.EndsWith($"/dtcontrol/{harness.StationId}", navigation.Uri);
    }
}
