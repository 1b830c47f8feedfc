using Bunit;
using Bunit.TestDoubles;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Groups;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.AdminPortal.Pages;
using Torrinix.Graph;
using Torrinix.Principals.Users;
using Torrinix.Service.Tests;
using Torrinix.Device;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The group pages that change a group (jobs A25-A28) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class GroupEditPageTests(ServiceHarness harness)
{
    /// <summary>A group the signed-in administrator administers, as the group pages require.</summary>
    private async Task<SelmelixGroup> AddMyGroupAsync()
    {
        await ActorSeed.EnsureAsync(harness);
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Group {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Before"));
        return group;
    }

    /// <summary>
    /// Gives a user of the tenant a reader role in the application, as ActorSeed gives the administrator his: only the
    /// application's users can be found on the group pages.
    /// </summary>
    private async Task AddApplicationReaderAsync(Guid userId)
    {
        var applicationId = ActorSeed.ApplicationId(harness);
        var role = new Actors.Applications.Edges.Reader(Guid.NewGuid().ToString(), Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<TorrinixUser>(), userId, applicationId);
        await harness.Admin.Edges.AddAsync(role, new Principals.Edges.Reader(role.Id, GraphTypeExtensions.DiscriminatorForType<TorrinixApplication>(), userId, applicationId));
    }

    private static BunitNavigationManager Navigate(PortalPages.Portal portal, string uri)
    {
        var navigation = portal.Services.GetRequiredService<BunitNavigationManager>();
        navigation.NavigateTo(uri);
        return navigation;
    }

    [Fact]
    public async Task A_group_is_created_and_the_page_goes_on_to_its_users()
    {
        await ActorSeed.EnsureAsync(harness);
        var name = $"Created {Guid.NewGuid():N}";
        await using var portal = await PortalPages.CreateAsync(harness);
        var navigation = Navigate(portal, "/groups/create");

        var page = portal.Render<CreateGroup>();
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Markup));
        Assert.NotEmpty(page.FindAll(".step .black-step"));
        page.Find("#group-name-field").Input(name);
        page.Find("#group-description-field").Input("Made on the page");
        page.Find("#next-create-group-button").Click();

        portal.WaitFor(page, () => Assert.EndsWith("/add/users", navigation.Uri));
        var created = await harness.Admin.Groups[Guid.Parse(navigation.Uri.Split('/')[^3])].Request().GetAsync();
        Assert.Equal(name, created!.Name);
        Assert.Equal("Made on the page", created.Description);
    }

    [Fact]
    public async Task A_group_is_renamed_on_its_edit_page()
    {
        var group = await AddMyGroupAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var navigation = Navigate(portal, $"/groups/edit/{group.Id}");

        var page = portal.Render<CreateGroup>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()));
        portal.WaitFor(page, () => Assert.Equal(group.Name, page.Find("#group-name-field").GetAttribute("value")));
        page.Find("#group-name-field").Input(group.Name + " renamed");
        page.Find("#group-description-field").Input("After");
        page.Find("button.mud-button-filled-primary").Click();

        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        var edited = await harness.Admin.Groups[group.Id].Request().GetAsync();
        Assert.Equal(group.Name + " renamed", edited!.Name);
        Assert.Equal("After", edited.Description);
    }

    [Fact]
    public async Task A_user_is_added_to_a_group_with_a_role()
    {
        var group = await AddMyGroupAsync();
        var user = await ActorSeed.AddUserAsync(harness, $"member{Guid.NewGuid():N}"[..14]);
        await AddApplicationReaderAsync(user.Id);
        await using var portal = await PortalPages.CreateAsync(harness);
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        var navigation = Navigate(portal, $"/groups/{group.Id}/add/users");

        var page = portal.Render<GroupAddUsers>(parameters => parameters.Add(p => p.Id, group.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Markup));
        // An administrator of the group stays on the page, also when it is the first page the portal opens.
        Assert.EndsWith("/add/users", navigation.Uri);
        page.Find("#user-search").Input(user.DisplayName);
        portal.WaitFor(popovers, () => popovers.Find(".mud-list-item"));
        popovers.Find(".mud-list-item").Click();
        portal.WaitFor(page, () => Assert.Contains(user.DisplayName!, page.Markup));
        page.Find(".mud-table-body .mud-input-control").Click();
        popovers.FindAll(".mud-list-item").Single(item => item.TextContent.Contains("Reader")).Click();
        portal.WaitFor(page, () => Assert.False(page.Find("#add-user-group-button").HasAttribute("disabled")));
        page.Find("#add-user-group-button").Click();
        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        var byRole = await harness.Admin.Groups[group.Id].Principals.Request().GetByRoleAsync();
        Assert.Equal([user.Id], byRole[RoleQualifier.Reader].Select(p => p.Id));
    }

    [Fact]
    public async Task A_user_is_removed_from_the_group_details_list()
    {
        var group = await AddMyGroupAsync();
        var user = await ActorSeed.AddUserAsync(harness, $"leaver{Guid.NewGuid():N}"[..14]);
        await harness.Admin.Groups[group.Id].Principals.Request().AddUserToRoleAsync(RoleQualifier.Reader, user.Id);
        await using var portal = await PortalPages.CreateAsync(harness);
        var dialogs = portal.RenderDialogHost();
        Navigate(portal, $"/groups/{group.Id}/users");

        var page = portal.Render<GroupDetails>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()).Add(p => p.Tab, "users"));
        portal.WaitFor(page, () => Assert.Contains(user.DisplayName!, page.Find(".group-users-list").TextContent));
        page.FindAll(".group-users-list .mud-table-row").Single(row => row.TextContent.Contains(user.DisplayName!)).QuerySelector("button.mud-button-text-error-lighten")!.Click();
        portal.WaitFor(dialogs, () => dialogs.Find("#confirm-delete-button"));
        dialogs.Find("#confirm-delete-button").Click();

        portal.WaitFor(page, () => Assert.DoesNotContain(user.DisplayName!, page.Find(".group-users-list").TextContent));
        Assert.False((await harness.Admin.Groups[group.Id].Principals.Request().GetByRoleAsync()).ContainsKey(RoleQualifier.Reader));
    }

    [Fact]
    public async Task The_station_is_found_by_its_serial_number_and_added_to_a_group()
    {
        var group = await AddMyGroupAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        // The last step of creating a group.
        var navigation = Navigate(portal, $"/groups/create/{group.Id}/add/devices");

        var page = portal.Render<GroupAddDevices>(parameters => parameters.Add(p => p.Id, group.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains("No devices", page.Markup));
        Assert.NotEmpty(page.FindAll(".step .black-step"));
        page.Find("input").Input(StationSerialNumber);
        portal.WaitFor(popovers, () => Assert.Contains(StationSerialNumber, popovers.Find(".mud-list-item").TextContent));
        popovers.Find(".mud-list-item").Click();
        portal.WaitFor(page, () => Assert.Contains(StationSerialNumber, page.Find(".mud-table-body").TextContent));
        page.Find("#add-device-group-button").Click();

        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        Assert.Equal([harness.StationId], (await harness.Admin.Groups[group.Id].Devices.Request().OfType<SelmelixDevice>().GetAsync()).Select(d => d.Id));
    }

    [Fact]
    public async Task A_removed_device_leaves_the_list_at_once_and_the_group_on_saving()
    {
        var group = await AddMyGroupAsync();
        await harness.Admin.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);
        await using var portal = await PortalPages.CreateAsync(harness);
        portal.Render<MudBlazor.MudPopoverProvider>();
        var navigation = Navigate(portal, $"/groups/{group.Id}/add/devices");

        var page = portal.Render<GroupAddDevices>(parameters => parameters.Add(p => p.Id, group.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains(StationSerialNumber, page.Markup));
        Assert.EndsWith("/add/devices", navigation.Uri);
        page.Find(".mud-table-body button").Click();

        portal.WaitFor(page, () => Assert.DoesNotContain(StationSerialNumber, page.Markup));
        Assert.Equal("0", page.Find(".my-data-grid-toolbar h5").TextContent);
        page.Find("#add-device-group-button").Click();
        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        Assert.Empty(await harness.Admin.Groups[group.Id].Devices.Request().OfType<SelmelixDevice>().GetAsync());
    }

    [Fact]
    public async Task A_group_is_shown_with_its_details_and_deleted_from_there()
    {
        var group = await AddMyGroupAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var dialogs = portal.RenderDialogHost();
        var navigation = Navigate(portal, $"/groups/{group.Id}/users");

        var page = portal.Render<GroupDetails>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()).Add(p => p.Tab, "users"));
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Find(".group-info").TextContent));
        Assert.Contains(group.Name, page.Find(".group-info").TextContent);
        Assert.Contains("Before", page.Find(".group-info").TextContent);
        page.Find("#delete-group-button").Click();
        portal.WaitFor(dialogs, () => dialogs.Find("#confirm-delete-button"));
        dialogs.Find("#confirm-delete-button").Click();

        portal.WaitFor(page, () => Assert.EndsWith("/groups", navigation.Uri));
        Assert.Null(await harness.Admin.Groups[group.Id].Request().GetAsync());
    }

    private string StationSerialNumber => StationRegistration.SerialNumber(harness.StationId);
}
