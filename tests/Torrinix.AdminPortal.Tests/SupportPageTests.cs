/*
 * Exercises the portal's support-company pages and services in bUnit against the shared harness,
 * checking both the rendered markup and what the admin client then reads back. Most tests create a
 * fresh company through AddMyCompanyAsync, which goes through the portal's ISupportService so the
 * signed-in administrator creates it. They then render the page for that company and drive inputs
 * and popovers on the renderer's dispatcher with InvokeAsync. portal.WaitFor holds each check
 * until the state settles. Two tests use reflection on the concrete services: one reads the event
 * bus's private handlers dictionary, the other calls the subscription service's
 * IsSupportSubscribed.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Services.SupportCompany;
using Torrinix.AdminPortal.Shared.Components.SupportCompanies;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Companies.Support;
using Torrinix.Service.Tests;
using Torrinix.Device;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The support-company pages (list, create, users, devices, delete) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class SupportPageTests(ServiceHarness harness)
{
    /// <summary>A company the signed-in administrator creates through the portal's support service; its creator administers it.</summary>
    private async Task<SupportCompany> AddMyCompanyAsync(PortalPages.Portal portal)
    {
        // Ensures the seeded actors exist before the portal's service creates anything.
        await ActorSeed.EnsureAsync(harness);
        // A GUID in the name keeps this company apart from those other tests left in the shared
        // harness; only the returned id is kept.
        var (id, _) = await portal.Services.GetRequiredService<ISupportService>().AddSupportAsync(new Models.SupportCompany
        {
            Name = $"Support {Guid.NewGuid():N}", ContactNumber = "+421 900 000 000", Department = "Service desk", Email = "desk@support.test",
            WebSite = "https://support.test", Description = "A test company",
        });
        // Reads the company back through the admin client, so callers get the stored company
        // rather than the model sent; the ! asserts that the read found it.
        return (await harness.Admin.SupportCompanies[id].Request().GetAsync())!;
    }

    [Fact]
    public async Task The_supports_page_lists_my_companies_and_filters_them_by_name()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var first = await AddMyCompanyAsync(portal);
        // Two companies, so the filter can be seen to keep one and drop the other.
        var second = await AddMyCompanyAsync(portal);
        var page = portal.Render<SupportCompanies>();
        // Waits until the list has loaded the second company before the filter is typed.
        portal.WaitFor(page, () => Assert.Contains(second.Name, page.Markup));

        // The filter is the first company's full name; the second's name cannot contain it because
        // their GUIDs differ.
        await page.InvokeAsync(() => page.Find(".group-filter input").Input(first.Name));

        portal.WaitFor(page, () =>
        {
            Assert.Contains(first.Name, page.Markup);
            Assert.DoesNotContain(second.Name, page.Markup);
        });
    }

    [Fact]
    public async Task The_supports_and_groups_lists_let_their_filter_handlers_go_when_their_pages_close()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var bus = portal.Services.GetRequiredService<IEventbusService>();
        // Reads the bus's private handlers dictionary, keyed by event type, to count listeners;
        // the cast fixes the shape that field has to have.
        var handlers = (Dictionary<Type, EventHandler<object>>)bus.GetType().GetField("handlers", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.GetValue(bus)!;
        // Counts the delegates in the multicast handler for FilterChangedEvent, giving 0 when the
        // type has no entry.
        int FilterHandlers() => handlers.GetValueOrDefault(typeof(FilterChangedEvent))?.GetInvocationList().Length ?? 0;
        var page = portal.Render<SupportCompanies>();
        // Each list subscribes to filter changes, so the supports page gives 1 and rendering the
        // groups page raises it to 2.
        portal.WaitFor(page, () => Assert.Equal(1, FilterHandlers()));
        var groups = portal.Render<GroupManagement>();
        portal.WaitFor(groups, () => Assert.Equal(2, FilterHandlers()));

        // The user leaves the pages: the lists are disposed, and filter changes elsewhere no longer reach them.
        await portal.DisposeComponentsAsync();

        // Zero after disposal means both lists unsubscribed; a handler left behind would still run
        // on every later FilterChangedEvent.
        Assert.Equal(0, FilterHandlers());
    }

    [Fact]
    public async Task A_company_is_created_once_its_fields_are_valid()
    {
        await ActorSeed.EnsureAsync(harness);
        // The GUID-based name is cut to 20 characters: "Co " plus the first 17 hex digits.
        var name = $"Co {Guid.NewGuid():N}"[..20];
        await using var portal = await PortalPages.CreateAsync(harness);
        var list = portal.Render<SupportCompanies>();
        // Waits until the shared loading state is clear before leaving the list for the create
        // page.
        portal.WaitFor(list, () => Assert.False(portal.Services.GetRequiredService<ILoadingStateStore>().IsLoading));
        var navigation = portal.Services.GetRequiredService<NavigationManager>();
        // Navigating first gives the create page the address it would open at.
        navigation.NavigateTo("/supports/create");
        var page = portal.Render<CreateSupport>();
        // Type blocks on each input with Wait, so the fields are set one after another in the
        // order written below.
        void Type(string field, string value) => page.InvokeAsync(() => page.Find($"[data-testid={field}]").Input(value)).Wait();
        // The add button's disabled attribute is the page's verdict on whether all fields are
        // valid.
        bool AddDisabled() => page.Find("#next-create-group-button").HasAttribute("disabled");

        Type("company-name", name);
        Type("company-contact", "555-123-4567");
        Type("company-url", "https://support.test");
        // A malformed email has to keep the button disabled even though the other fields are
        // filled.
        Type("company-email", "not an email");
        portal.WaitFor(page, () => Assert.True(AddDisabled()));
        Type("company-email", "desk@support.test");
        portal.WaitFor(page, () => Assert.False(AddDisabled()));
        await page.InvokeAsync(() => page.Find("#next-create-group-button").Click());

        // On success the create page navigates back to the companies list.
        portal.WaitFor(page, () => Assert.EndsWith("/supports", navigation.Uri));
        // Single also shows that one submission made exactly one company with that name.
        var created = Assert.Single(await harness.Admin.SupportCompanies.Request().Where(c => c.Name == name).GetAsync());
        // The email is stored in the company's Configuration, which has to be a
        // SupportCompanyConfiguration.
        Assert.Equal("desk@support.test", Assert.IsType<SupportCompanyConfiguration>(created.Configuration).Email);
        // Back on the list, the new company is among mine.
        list = portal.Render<SupportCompanies>();
        // A freshly rendered list has to include the new company.
        portal.WaitFor(list, () => Assert.Contains(name, list.Markup));
    }

    [Fact]
    public async Task A_user_who_signed_in_once_is_added_to_a_company_with_a_role()
    {
        // The reader signs in once so the service knows them and the portal's user search can find
        // them.
        var reader = (await harness.SignInAsync(ServiceHarness.ReaderUserName, ServiceHarness.ReaderPassword)).PrincipalId;
        await using var portal = await PortalPages.CreateAsync(harness);
        var company = await AddMyCompanyAsync(portal);
        var navigation = portal.Services.GetRequiredService<NavigationManager>();
        navigation.NavigateTo($"/supports/{company.Id}/add/users");
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        var page = portal.Render<SupportAddUsers>(p => p.Add(x => x.Id, company.Id.ToString()));
        // The creating administrator is already listed before anyone is added.
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Markup));

        await page.InvokeAsync(() => page.Find("#user-search").Input("Portal Reader"));
        portal.WaitFor(popovers, () => popovers.Find(".mud-list-item"));
        // Picks the first suggestion the search for the reader returned.
        await popovers.InvokeAsync(() => popovers.Find(".mud-list-item").Click());
        portal.WaitFor(page, () => Assert.Contains("reader@selmelix.test", page.Markup));
        // Opens the role select in the row holding the reader's email.
        await page.InvokeAsync(() => page.FindAll(".mud-table-body .mud-table-row").Single(r => r.TextContent.Contains("reader@selmelix.test")).QuerySelector(".mud-input-control")!.Click());
        // Waits until exactly one role item labelled Reader exists, so the following Single click
        // cannot match twice.
        portal.WaitFor(popovers, () => Assert.Single(popovers.FindAll(".mud-list-item"), item => item.TextContent.Contains("Reader")));
        await popovers.InvokeAsync(() => popovers.FindAll(".mud-list-item").Single(item => item.TextContent.Contains("Reader")).Click());
        // The add button is enabled once a user and a role are chosen.
        portal.WaitFor(page, () => Assert.False(page.Find("#add-user-support-button").HasAttribute("disabled")));
        await page.InvokeAsync(() => page.Find("#add-user-support-button").Click());

        portal.WaitFor(page, () => Assert.EndsWith($"/supports/{company.Id}", navigation.Uri));
        // Groups the company's principals by role; the Reader entry holds exactly the reader's id.
        Assert.Equal([reader], (await harness.Admin.SupportCompanies[company.Id].Principals.Request().GetByRoleAsync())[RoleQualifier.Reader].Select(p => p.Id));
    }

    [Fact]
    public async Task A_role_change_the_service_refuses_is_reported_as_failed()
    {
        var reader = (await harness.SignInAsync(ServiceHarness.ReaderUserName, ServiceHarness.ReaderPassword)).PrincipalId;
        await using var admin = await PortalPages.CreateAsync(harness);
        var company = await AddMyCompanyAsync(admin);
        // A reader who holds no role in the company makes themselves its administrator.
        await using var portal = await PortalPages.CreateAsync(harness, ServiceHarness.ReaderUserName, ServiceHarness.ReaderPassword);

        // Called from the reader's own portal: the reader asks for the Administrator role in a
        // company where they hold no role.
        var result = await portal.Services.GetRequiredService<ISupportService>().AddOrRemoveUserRolesAsync(company.Id, [], new Models.User { Id = reader, Role = Models.UserRole.Administrator });

        // The refusal comes back as a Failed result rather than as an exception.
        Assert.True(result.Failed);
        // Flattens every role's principals so the reader is absent from all of them, not only from
        // Administrator.
        Assert.DoesNotContain(reader, (await harness.Admin.SupportCompanies[company.Id].Principals.Request().GetByRoleAsync()).SelectMany(r => r.Value).Select(p => p.Id));
    }

    [Fact]
    public async Task The_subscriptions_of_a_closed_portal_let_its_support_companies_go()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var company = await AddMyCompanyAsync(portal);
        // A separate async scope so its scoped ISubscriptionService can be disposed without
        // disposing the portal.
        var scope = portal.Services.CreateAsyncScope();
        var subscriptions = scope.ServiceProvider.GetRequiredService<ISubscriptionService>();
        // IsSupportSubscribed is looked up on the concrete service type by reflection.
        var isSupportSubscribed = subscriptions.GetType().GetMethod("IsSupportSubscribed")!;
        // As the create page does for a new company: a subscription to its device updates.
        await subscriptions.AddToSupportSupscriptionsAsync(company.Id, company.Name);
        Assert.True((bool)isSupportSubscribed.Invoke(subscriptions, [company.Id])!);

        // Disposing the scope disposes the subscription service it created, which has to drop its
        // support subscriptions.
        await scope.DisposeAsync();

        // The same instance is queried after disposal and answers false for the company.
        Assert.False((bool)isSupportSubscribed.Invoke(subscriptions, [company.Id])!);
    }

    [Fact]
    public async Task A_company_shows_its_users_and_devices_and_is_deleted()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var company = await AddMyCompanyAsync(portal);
        // The station joins the company through the admin client, so the devices tab has something
        // to list.
        await harness.Admin.SupportCompanies[company.Id].Devices.Request().AddAsync(harness.StationId);
        var navigation = portal.Services.GetRequiredService<NavigationManager>();
        navigation.NavigateTo($"/supports/{company.Id}");
        // The delete confirmation opens in the dialog host, which is why its rendered component is
        // kept.
        var dialogs = portal.RenderDialogHost();
        portal.Render<MudBlazor.MudPopoverProvider>();
        var page = portal.Render<SupportCompanyDetail>(p => p.Add(x => x.SupportCompanyId, company.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Find(".support-users-list").TextContent));

        // The devices tab is the last tab; clicking it lists the station's serial.
        await page.InvokeAsync(() => page.FindAll(".mud-tab").Last().Click());
        portal.WaitFor(page, () => Assert.Contains(StationRegistration.SerialNumber(harness.StationId), page.Markup));

        // Opens the delete confirmation from the first element carrying the delete button's id.
        await page.InvokeAsync(() => page.FindAll("#delete-group-button").First().Click());
        portal.WaitFor(dialogs, () => Assert.NotEmpty(dialogs.FindAll("#confirm-delete-button")));
        // Confirms on the dialog host's dispatcher.
        await dialogs.InvokeAsync(() => dialogs.Find("#confirm-delete-button").Click());

        portal.WaitFor(page, () => Assert.EndsWith("/supports", navigation.Uri));
        // After deletion the admin client reads null for the company.
        Assert.Null(await harness.Admin.SupportCompanies[company.Id].Request().GetAsync());
    }

    [Fact]
    public async Task A_company_opened_by_the_address_of_its_devices_shows_its_devices()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var company = await AddMyCompanyAsync(portal);
        await harness.Admin.SupportCompanies[company.Id].Devices.Request().AddAsync(harness.StationId);
        // The page is opened at the devices address and with Tab set to devices, as a direct link
        // would.
        portal.Services.GetRequiredService<NavigationManager>().NavigateTo($"/supports/{company.Id}/devices");

        portal.Render<MudBlazor.MudPopoverProvider>();
        var page = portal.Render<SupportCompanyDetail>(p => p.Add(x => x.SupportCompanyId, company.Id.ToString()).Add(x => x.Tab, "devices"));

        portal.WaitFor(page, () => Assert.Contains(StationRegistration.SerialNumber(harness.StationId), page.FindComponent<SupportDevicesList>().Markup));
        // Only the devices list is rendered; the users list is not.
        Assert.Empty(page.FindComponents<SupportUsersList>());
    }

    [Fact]
    public async Task A_device_of_a_group_found_by_its_serial_is_added_to_a_company()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var company = await AddMyCompanyAsync(portal);
        var groups = portal.Services.GetRequiredService<IGroupService>();
        // Puts the station into a new group through the portal's group service, passing Item1 of
        // AddGroupAsync's result as the group.
        await groups.AddDevicesAsync((await groups.AddGroupAsync(new Models.Group { Name = $"Group {Guid.NewGuid():N}", Description = "Station" })).Item1, [harness.StationId]);
        var serial = StationRegistration.SerialNumber(harness.StationId);
        var navigation = portal.Services.GetRequiredService<NavigationManager>();
        navigation.NavigateTo($"/supports/{company.Id}/add/devices");
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        var page = portal.Render<SupportAddDevices>(p => p.Add(x => x.Id, company.Id.ToString()));
        // The company starts with no devices.
        portal.WaitFor(page, () => Assert.Contains("No devices", page.Markup));

        // The first six characters of the serial are typed as the search text.
        await page.InvokeAsync(() => page.Find(".mud-autocomplete input").Input(serial[..6]));
        portal.WaitFor(popovers, () => Assert.Contains(serial, popovers.Find(".mud-popover .mud-list").TextContent));
        // Picks the suggestion that holds the full serial.
        await popovers.InvokeAsync(() => popovers.FindAll(".mud-popover .mud-list-item").First(i => i.TextContent.Contains(serial)).Click());
        portal.WaitFor(page, () => Assert.Contains(serial, page.Find("tbody").TextContent));
        // Adds the device listed in the table to the company.
        await page.InvokeAsync(() => page.Find("#add-device-group-button").Click());

        portal.WaitFor(page, () => Assert.EndsWith($"/supports/{company.Id}", navigation.Uri));
        // The company's devices, read through the admin client, are exactly the station.
        Assert.Equal([harness.StationId], (await harness.Admin.SupportCompanies[company.Id].Devices.Request().GetAsync()).Select(d => d.Id));
    }
}
