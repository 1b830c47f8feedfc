/*
 * Drives the pages that create and change a group through bUnit, against a ServiceHarness shared
 * by the test collection. A test usually creates a group as the signed-in administrator through
 * IGroupService, then points the bUnit navigation manager at the page's address. It then renders
 * the page, types and clicks in the markup, and waits for each re-render. Autocomplete and select
 * options render in a separately rendered MudPopoverProvider, and confirmations render in a dialog
 * host, so these are rendered before the page. Each test ends by reading the saved state back
 * through the harness's admin client rather than from the page.
 */
using Bunit;
using Bunit.TestDoubles;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Groups;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.Service.Tests;
using Torrinix.Device;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The group pages that change a group (create, edit, users, devices, delete) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class GroupEditPageTests(ServiceHarness harness)
{
    /// <summary>A group the signed-in administrator creates through the portal's group service; its creator administers it.</summary>
    private async Task<SelmelixGroup> AddMyGroupAsync(PortalPages.Portal portal)
    {
        await ActorSeed.EnsureAsync(harness);
        // A Guid in N format keeps the name unique among the groups that tests sharing the harness
        // create; only the id of the returned pair is kept.
        var (id, _) = await portal.Services.GetRequiredService<IGroupService>().AddGroupAsync(new Models.Group { Name = $"Group {Guid.NewGuid():N}", Description = "Before" });
        // Reads the group back through the admin client so the caller gets the service's own
        // record; the null-forgiving operator relies on the group having just been created.
        return (await harness.Admin.Groups[id].Request().GetAsync())!;
    }

    /// <summary>The reader of the sign-in settings, signed in once: the service knows them from then on.</summary>
    private async Task<Guid> ReaderSignedInOnceAsync()
        => (await harness.SignInAsync(ServiceHarness.ReaderUserName, ServiceHarness.ReaderPassword)).PrincipalId;

    /// <summary>
    /// Sets the address before a page is rendered, so a page that reads its address sees it.
    /// Returning the manager lets a test check later navigation through its Uri.
    /// </summary>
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
        // A unique name tells the created group apart from those of other tests.
        var name = $"Created {Guid.NewGuid():N}";
        await using var portal = await PortalPages.CreateAsync(harness);
        var navigation = Navigate(portal, "/groups/create");

        var page = portal.Render<CreateGroup>();
        // The administrator's name in the markup shows that the page has loaded.
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Markup));
        // The create page shows its step indicator as the wizard's first step.
        Assert.NotEmpty(page.FindAll(".step .black-step"));
        page.Find("#group-name-field").Input(name);
        page.Find("#group-description-field").Input("Made on the page");
        // Next saves the group and moves on to the users step.
        page.Find("#next-create-group-button").Click();

        portal.WaitFor(page, () => Assert.EndsWith("/add/users", navigation.Uri));
        // The new address carries the group id three segments from the end: in .../{id}/add/users,
        // splitting on '/' and taking [^3] gives the id.
        var created = await harness.Admin.Groups[Guid.Parse(navigation.Uri.Split('/')[^3])].Request().GetAsync();
        Assert.Equal(name, created!.Name);
        Assert.Equal("Made on the page", created.Description);
    }

    [Fact]
    public async Task A_group_is_renamed_on_its_edit_page()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        var navigation = Navigate(portal, $"/groups/edit/{group.Id}");

        // The edit page is the CreateGroup component given a GroupId as a string.
        var page = portal.Render<CreateGroup>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()));
        // Waits until the loaded name is in the field before typing over it.
        portal.WaitFor(page, () => Assert.Equal(group.Name, page.Find("#group-name-field").GetAttribute("value")));
        page.Find("#group-name-field").Input(group.Name + " renamed");
        page.Find("#group-description-field").Input("After");
        // The save button is found by MudBlazor's filled primary button class.
        page.Find("button.mud-button-filled-primary").Click();

        // Saving returns to the group's details address.
        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        var edited = await harness.Admin.Groups[group.Id].Request().GetAsync();
        Assert.Equal(group.Name + " renamed", edited!.Name);
        Assert.Equal("After", edited.Description);
        // The success message outlives the page it was shown from.
        await portal.DisposeComponentsAsync();
        // Looked for in the snackbar service, not in the markup, among all messages shown.
        Assert.Contains(portal.Services.GetRequiredService<MudBlazor.ISnackbar>().ShownSnackbars, s => s.Severity == MudBlazor.Severity.Success);
    }

    [Fact]
    public async Task A_user_is_added_to_a_group_with_a_role()
    {
        // Signed in before the page opens, so the reader can be found in the user search.
        var reader = await ReaderSignedInOnceAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        // Autocomplete results and select options render into this provider, not into the page, so
        // they are found through it.
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        var navigation = Navigate(portal, $"/groups/{group.Id}/add/users");

        var page = portal.Render<GroupAddUsers>(parameters => parameters.Add(p => p.Id, group.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Markup));
        // An administrator of the group stays on the page, also when it is the first page the portal opens.
        Assert.EndsWith("/add/users", navigation.Uri);
        // Searching by display name lists the reader in a popover, and its first item is clicked.
        page.Find("#user-search").Input("Portal Reader");
        portal.WaitFor(popovers, () => popovers.Find(".mud-list-item"));
        popovers.Find(".mud-list-item").Click();
        // The picked user appears as a table row, recognised by the reader's email.
        portal.WaitFor(page, () => Assert.Contains("reader@selmelix.test", page.Markup));
        // The row's role field opens its options in the popover provider.
        page.Find(".mud-table-body .mud-input-control").Click();
        // Waits until exactly one option mentions Reader before choosing it.
        portal.WaitFor(popovers, () => Assert.Single(popovers.FindAll(".mud-list-item"), item => item.TextContent.Contains("Reader")));
        popovers.FindAll(".mud-list-item").Single(item => item.TextContent.Contains("Reader")).Click();
        // The test waits for the add button to lose its disabled attribute before clicking it.
        portal.WaitFor(page, () => Assert.False(page.Find("#add-user-group-button").HasAttribute("disabled")));
        page.Find("#add-user-group-button").Click();
        // Saving navigates back to the group's details.
        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        var byRole = await harness.Admin.Groups[group.Id].Principals.Request().GetByRoleAsync();
        // The reader is the one and only principal in the group's Reader role.
        Assert.Equal([reader], byRole[RoleQualifier.Reader].Select(p => p.Id));
    }

    [Fact]
    public async Task A_user_removed_in_manage_users_is_saved_away()
    {
        var reader = await ReaderSignedInOnceAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        // Puts the reader into the group with the Reader role through the service, so the page
        // opens with the reader already listed.
        await portal.Services.GetRequiredService<IGroupService>().AddOrRemoveUserRolesAsync(group.Id, [], new Models.User { Id = reader, Role = Models.UserRole.Reader });
        portal.Render<MudBlazor.MudPopoverProvider>();
        var navigation = Navigate(portal, $"/groups/{group.Id}/add/users");

        var page = portal.Render<GroupAddUsers>(parameters => parameters.Add(p => p.Id, group.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains("reader@selmelix.test", page.Markup));
        // The error-coloured text button in the reader's row removes the reader from the page's
        // list.
        page.FindAll(".mud-table-body .mud-table-row").Single(row => row.TextContent.Contains("reader@selmelix.test")).QuerySelector("button.mud-button-text-error-lighten")!.Click();
        // The removal alone enables the add button, which saves it.
        portal.WaitFor(page, () => Assert.False(page.Find("#add-user-group-button").HasAttribute("disabled")));
        page.Find("#add-user-group-button").Click();

        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        // After saving, the group's principals by role have no Reader key left.
        Assert.False((await harness.Admin.Groups[group.Id].Principals.Request().GetByRoleAsync()).ContainsKey(RoleQualifier.Reader));
    }

    [Fact]
    public async Task A_user_is_removed_from_the_group_details_list()
    {
        var reader = await ReaderSignedInOnceAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        await portal.Services.GetRequiredService<IGroupService>().AddOrRemoveUserRolesAsync(group.Id, [], new Models.User { Id = reader, Role = Models.UserRole.Reader });
        // Removing a user asks for confirmation in a dialog, which renders into this host.
        var dialogs = portal.RenderDialogHost();
        Navigate(portal, $"/groups/{group.Id}/users");

        // The details page is opened on its users tab through the Tab parameter.
        var page = portal.Render<GroupDetails>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()).Add(p => p.Tab, "users"));
        portal.WaitFor(page, () => Assert.Contains("Portal Reader", page.Find(".group-users-list").TextContent));
        // Clicking the row's remove button opens the confirmation.
        page.FindAll(".group-users-list .mud-table-row").Single(row => row.TextContent.Contains("Portal Reader")).QuerySelector("button.mud-button-text-error-lighten")!.Click();
        portal.WaitFor(dialogs, () => dialogs.Find("#confirm-delete-button"));
        dialogs.Find("#confirm-delete-button").Click();

        // The list drops the reader without leaving the page, and the removal is already saved.
        portal.WaitFor(page, () => Assert.DoesNotContain("Portal Reader", page.Find(".group-users-list").TextContent));
        Assert.False((await harness.Admin.Groups[group.Id].Principals.Request().GetByRoleAsync()).ContainsKey(RoleQualifier.Reader));
    }

    [Fact]
    public async Task A_users_role_is_changed_on_the_group_details_list()
    {
        var reader = await ReaderSignedInOnceAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        await portal.Services.GetRequiredService<IGroupService>().AddOrRemoveUserRolesAsync(group.Id, [], new Models.User { Id = reader, Role = Models.UserRole.Reader });
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        Navigate(portal, $"/groups/{group.Id}/users");

        var page = portal.Render<GroupDetails>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()).Add(p => p.Tab, "users"));
        portal.WaitFor(page, () => Assert.Contains("Portal Reader", page.Find(".group-users-list").TextContent));
        // Finds the row afresh on each call, since the table re-renders as the row switches into
        // and out of editing.
        AngleSharp.Dom.IElement ReaderRow() => page.FindAll(".group-users-list .mud-table-row").Single(row => row.TextContent.Contains("Portal Reader"));
        // The row's mr-3 button puts it into editing, seen by a select appearing in it.
        ReaderRow().QuerySelector("button.mr-3")!.Click();
        portal.WaitFor(page, () => Assert.NotNull(ReaderRow().QuerySelector(".mud-select")));
        // Opens the row's role options in the popover provider.
        ReaderRow().QuerySelector(".mud-input-control")!.Click();
        portal.WaitFor(popovers, () => Assert.Single(popovers.FindAll(".mud-list-item"), item => item.TextContent.Contains("Contributor")));
        popovers.FindAll(".mud-list-item").Single(item => item.TextContent.Contains("Contributor")).Click();
        // The filled primary button in the row saves the chosen role.
        ReaderRow().QuerySelector("button.mud-button-filled-primary")!.Click();

        // The select leaving the row marks that editing has ended.
        portal.WaitFor(page, () => Assert.Null(ReaderRow().QuerySelector(".mud-select")));
        // The reader has moved to the Contributor role.
        Assert.Equal([reader], (await harness.Admin.Groups[group.Id].Principals.Request().GetByRoleAsync())[RoleQualifier.Contributor].Select(p => p.Id));
    }

    [Fact]
    public async Task A_picked_user_leaves_the_search_box_empty_and_is_picked_again_once_removed()
    {
        // Only the sign-in matters here; the reader's id is not needed.
        await ReaderSignedInOnceAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        // The create wizard's address for the users step.
        Navigate(portal, $"/groups/create/{group.Id}/add/users");
        var page = portal.Render<GroupAddUsers>(parameters => parameters.Add(p => p.Id, group.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Markup));
        // Null when the reader is not in the table, so the test can wait for the row to go.
        AngleSharp.Dom.IElement? ReaderRow() => page.FindAll(".mud-table-body .mud-table-row").SingleOrDefault(row => row.TextContent.Contains("reader@selmelix.test"));
        void PickReader()
        {
            page.Find("#user-search").Input("Portal Reader");
            portal.WaitFor(popovers, () => popovers.Find(".mud-list-item"));
            popovers.Find(".mud-list-item").Click();
            portal.WaitFor(page, () => Assert.NotNull(ReaderRow()));
            // After a pick the search field is cleared, ready for the next search.
            Assert.Equal("", page.Find("#user-search").GetAttribute("value"));
        }

        PickReader();
        // Removing the reader from the table takes it out of the picked list.
        ReaderRow()!.QuerySelector("button.mud-button-text-error-lighten")!.Click();
        portal.WaitFor(page, () => Assert.Null(ReaderRow()));
        // Picking again works and clears the field again, so a removed user is offered once more.
        PickReader();
    }

    [Fact]
    public async Task A_user_picked_in_a_second_wizard_comes_without_the_role_picked_in_the_first()
    {
        await ReaderSignedInOnceAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        // Two groups, created one after the other.
        var (first, second) = (await AddMyGroupAsync(portal), await AddMyGroupAsync(portal));
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        // Opens the users step of a group's wizard in the same portal, picks the reader there and
        // returns the page.
        IRenderedComponent<GroupAddUsers> PickReader(Guid group)
        {
            Navigate(portal, $"/groups/create/{group}/add/users");
            var page = portal.Render<GroupAddUsers>(parameters => parameters.Add(p => p.Id, group.ToString()));
            portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Markup));
            page.Find("#user-search").Input("Portal Reader");
            // Waits for a single item naming the reader before clicking it.
            portal.WaitFor(popovers, () => Assert.Single(popovers.FindAll(".mud-list-item"), item => item.TextContent.Contains("Portal Reader")));
            popovers.FindAll(".mud-list-item").Single(item => item.TextContent.Contains("Portal Reader")).Click();
            portal.WaitFor(page, () => Assert.Contains("reader@selmelix.test", page.Markup));
            return page;
        }

        var firstPage = PickReader(first.Id);
        firstPage.Find(".mud-table-body .mud-input-control").Click();
        portal.WaitFor(popovers, () => Assert.Single(popovers.FindAll(".mud-list-item"), item => item.TextContent.Contains("Reader")));
        popovers.FindAll(".mud-list-item").Single(item => item.TextContent.Contains("Reader")).Click();
        // The first wizard now holds Reader as the reader's role.
        portal.WaitFor(firstPage, () => Assert.Equal("Reader", firstPage.Find(".mud-table-body .mud-select input").GetAttribute("value")));
        // Only the first page is disposed; the portal and its services stay for the second wizard.
        firstPage.Dispose();

        var secondPage = PickReader(second.Id);
        // The reader comes into the second wizard with no role; a missing value attribute counts
        // as empty.
        Assert.Equal("", secondPage.Find(".mud-table-body .mud-select input").GetAttribute("value") ?? "");
    }

    [Fact]
    public async Task The_station_is_found_by_its_serial_number_and_added_to_a_group()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        // The last step of creating a group.
        var navigation = Navigate(portal, $"/groups/create/{group.Id}/add/devices");

        var page = portal.Render<GroupAddDevices>(parameters => parameters.Add(p => p.Id, group.Id.ToString()));
        // A new group starts with no devices.
        portal.WaitFor(page, () => Assert.Contains("No devices", page.Markup));
        // The step indicator shows that the page is in the create wizard.
        Assert.NotEmpty(page.FindAll(".step .black-step"));
        // The page's first input is the device search, and the full serial number is typed in.
        page.Find("input").Input(StationSerialNumber);
        // Waits until the first result names the station before clicking it.
        portal.WaitFor(popovers, () => Assert.Contains(StationSerialNumber, popovers.Find(".mud-list-item").TextContent));
        popovers.Find(".mud-list-item").Click();
        // The picked station is listed in the table but not yet saved.
        portal.WaitFor(page, () => Assert.Contains(StationSerialNumber, page.Find(".mud-table-body").TextContent));
        page.Find("#add-device-group-button").Click();

        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        // After saving, the station is the group's only device.
        Assert.Equal([harness.StationId], (await harness.Admin.Groups[group.Id].Devices.Request().OfType<SelmelixDevice>().GetAsync()).Select(d => d.Id));
    }

    [Fact]
    public async Task A_removed_device_leaves_the_list_at_once_and_the_group_on_saving()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        // The station is put into the group directly, so the page opens with it listed.
        await harness.Admin.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);
        portal.Render<MudBlazor.MudPopoverProvider>();
        var navigation = Navigate(portal, $"/groups/{group.Id}/add/devices");

        var page = portal.Render<GroupAddDevices>(parameters => parameters.Add(p => p.Id, group.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains(StationSerialNumber, page.Markup));
        // An existing group's device page, opened by its address, stays where it is.
        Assert.EndsWith("/add/devices", navigation.Uri);
        // The table's only button removes the station from the list.
        page.Find(".mud-table-body button").Click();

        portal.WaitFor(page, () => Assert.DoesNotContain(StationSerialNumber, page.Markup));
        // The toolbar count drops to 0 at once, before any save.
        Assert.Equal("0", page.Find(".my-data-grid-toolbar h5").TextContent);
        page.Find("#add-device-group-button").Click();
        portal.WaitFor(page, () => Assert.EndsWith($"/groups/{group.Id}", navigation.Uri));
        // Saving removes the station from the group as well.
        Assert.Empty(await harness.Admin.Groups[group.Id].Devices.Request().OfType<SelmelixDevice>().GetAsync());
    }

    [Fact]
    public async Task A_group_is_shown_with_its_details_and_deleted_from_there()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        // Deletion is confirmed in a dialog rendered into this host.
        var dialogs = portal.RenderDialogHost();
        var navigation = Navigate(portal, $"/groups/{group.Id}/users");

        var page = portal.Render<GroupDetails>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()).Add(p => p.Tab, "users"));
        // The info panel shows the creator as an administrator, along with the group's name and
        // description.
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Find(".group-info").TextContent));
        Assert.Contains(group.Name, page.Find(".group-info").TextContent);
        Assert.Contains("Before", page.Find(".group-info").TextContent);
        page.Find("#delete-group-button").Click();
        portal.WaitFor(dialogs, () => dialogs.Find("#confirm-delete-button"));
        dialogs.Find("#confirm-delete-button").Click();

        // After deleting, the page goes back to the group list.
        portal.WaitFor(page, () => Assert.EndsWith("/groups", navigation.Uri));
        // The admin client returns null for the deleted group.
        Assert.Null(await harness.Admin.Groups[group.Id].Request().GetAsync());
    }

    [Fact]
    public async Task The_create_page_opened_by_its_address_ends_the_loading_state()
    {
        await ActorSeed.EnsureAsync(harness);
        await using var portal = await PortalPages.CreateAsync(harness);
        Navigate(portal, "/groups/create");

        var page = portal.Render<CreateGroup>();

        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Markup));
        // The loading flag in ILoadingStateStore is cleared once the page opened by its address
        // has loaded.
        portal.WaitFor(page, () => Assert.False(portal.Services.GetRequiredService<ILoadingStateStore>().IsLoading));
    }

    [Fact]
    public async Task The_steps_opened_by_their_address_end_the_loading_state()
    {
        // This portal only creates the group; each page below gets a fresh portal of its own.
        await using var owner = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(owner);
        async Task OpenAsync<TPage>(string uri, Action<ComponentParameterCollectionBuilder<TPage>> parameters) where TPage : Microsoft.AspNetCore.Components.IComponent
        {
            // A new portal, which starts loading: the page is the first it opens, as after F5.
            await using var portal = await PortalPages.CreateAsync(harness);
            // The popover provider is rendered as on the other wizard pages.
            portal.Render<MudBlazor.MudPopoverProvider>();
            Navigate(portal, uri);
            var page = portal.Render<TPage>(parameters);
            // Each page must clear the shared loading flag on its own.
            portal.WaitFor(page, () => Assert.False(portal.Services.GetRequiredService<ILoadingStateStore>().IsLoading));
        }

        await OpenAsync<GroupAddUsers>($"/groups/create/{group.Id}/add/users", p => p.Add(x => x.Id, group.Id.ToString()));
        await OpenAsync<GroupAddDevices>($"/groups/create/{group.Id}/add/devices", p => p.Add(x => x.Id, group.Id.ToString()));
        // The support creation page, which takes no group, is checked the same way.
        await OpenAsync<CreateSupport>("/supports/create", _ => { });
    }

    [Fact]
    public async Task A_group_opened_by_the_address_of_its_devices_shows_its_devices()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        await harness.Admin.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);
        portal.Render<MudBlazor.MudPopoverProvider>();
        Navigate(portal, $"/groups/{group.Id}/devices");

        // The Tab parameter selects the devices tab, matching the address.
        var page = portal.Render<GroupDetails>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()).Add(p => p.Tab, "devices"));

        portal.WaitFor(page, () => Assert.Contains(StationSerialNumber, page.FindComponent<GroupDevicesList>().Markup));
        // Only the devices list renders; the users list is not created at all.
        Assert.Empty(page.FindComponents<GroupUsersList>());
    }

    [Fact]
    public async Task The_users_tab_opened_from_the_devices_tab_shows_the_user_actions()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var group = await AddMyGroupAsync(portal);
        portal.Render<MudBlazor.MudPopoverProvider>();
        Navigate(portal, $"/groups/{group.Id}/devices");
        var page = portal.Render<GroupDetails>(parameters => parameters.Add(p => p.GroupId, group.Id.ToString()).Add(p => p.Tab, "devices"));
        // The delete button marks the details as loaded.
        portal.WaitFor(page, () => page.Find("#delete-group-button"));

        // Clicked through InvokeAsync so the tab change runs on the renderer's dispatcher; the
        // first tab is the users tab.
        await page.InvokeAsync(() => page.FindAll(".mud-tab")[0].Click());

        // After switching from devices, the users list renders with its role editing actions.
        portal.WaitFor(page, () => Assert.Contains("Edit role", page.Find(".group-users-list").TextContent));
    }

    [Fact]
    public async Task The_details_page_follows_its_address_to_another_group()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var (first, second) = (await AddMyGroupAsync(portal), await AddMyGroupAsync(portal));
        portal.RenderDialogHost();
        Navigate(portal, $"/groups/{first.Id}");
        var page = portal.Render<GroupDetails>(parameters => parameters.Add(p => p.GroupId, first.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains(first.Name, page.Find(".group-info").TextContent));

        Navigate(portal, $"/groups/{second.Id}");
        // Re-renders the same page instance with the second group's id, after the address has
        // already changed.
        page.Render(parameters => parameters.Add(p => p.GroupId, second.Id.ToString()));

        // The page loads the second group rather than keeping the first.
        portal.WaitFor(page, () => Assert.Contains(second.Name, page.Find(".group-info").TextContent));
    }

    /// <summary>
    /// The station's serial number is derived from its id by StationRegistration.
    /// </summary>
    private string StationSerialNumber => StationRegistration.SerialNumber(harness.StationId);
}
