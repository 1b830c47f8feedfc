using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.AdminPortal.Pages;
using Torrinix.Actors.Companies.Support;
using Torrinix.Service.Tests;
using Torrinix.Device;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The support-company pages (jobs A29-A31) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class SupportPageTests(ServiceHarness harness)
{
    /// <summary>A company as SupportService.AddSupportAsync builds it, the administrator holding its administrator role.</summary>
    private async Task<SupportCompany> AddMyCompanyAsync()
    {
        await ActorSeed.EnsureAsync(harness);
        var name = $"Support {Guid.NewGuid():N}";
        var configuration = new SupportCompanyConfiguration(Guid.NewGuid(), true, "+421 900 000 000", "Service desk", "desk@support.test", name: name, website: "https://support.test");
        var company = await harness.Admin.TorrinixApplication.SupportCompanies.Request().AddAsync(new SupportCompanyDefinition(name, configuration, DateTimeOffset.UtcNow.ToUnixTimeSeconds(), description: "A test company"));
        return company;
    }

    [Fact]
    public async Task The_supports_page_lists_my_companies_and_filters_them_by_name()
    {
        var first = await AddMyCompanyAsync();
        var second = await AddMyCompanyAsync();
        await using var portal = await PortalPages.CreateAsync(harness);
        var page = portal.Render<SupportCompanies>();
        portal.WaitFor(page, () => Assert.Contains(second.Name, page.Markup));

        await page.InvokeAsync(() => page.Find(".group-filter input").Input(first.Name));

        portal.WaitFor(page, () =>
        {
            Assert.Contains(first.Name, page.Markup);
            Assert.DoesNotContain(second.Name, page.Markup);
        });
    }

    [Fact]
    public async Task A_company_is_created_once_its_fields_are_valid()
    {
        await ActorSeed.EnsureAsync(harness);
        var name = $"Co {Guid.NewGuid():N}"[..20];
        await using var portal = await PortalPages.CreateAsync(harness);
        var navigation = portal.Services.GetRequiredService<NavigationManager>();
        navigation.NavigateTo("/supports/create");
        var page = portal.Render<CreateSupport>();
        void Type(string field, string value) => page.InvokeAsync(() => page.Find($"[data-testid={field}]").Input(value)).Wait();
        bool AddDisabled() => page.Find("#next-create-group-button").HasAttribute("disabled");

        Type("company-name", name);
        Type("company-contact", "555-123-4567");
        Type("company-url", "https://support.test");
        Type("company-email", "not an email");
        portal.WaitFor(page, () => Assert.True(AddDisabled()));
        Type("company-email", "desk@support.test");
        portal.WaitFor(page, () => Assert.False(AddDisabled()));
        await page.InvokeAsync(() => page.Find("#next-create-group-button").Click());

        portal.WaitFor(page, () => Assert.EndsWith("/supports", navigation.Uri));
        var created = Assert.Single(await harness.Admin.SupportCompanies.Request().Where(c => c.Name == name).GetAsync());
        Assert.Equal("desk@support.test", Assert.IsType<SupportCompanyConfiguration>(created.Configuration).Email);
    }

    [Fact]
    public async Task A_company_shows_its_users_and_devices_and_is_deleted()
    {
        var company = await AddMyCompanyAsync();
        await harness.Admin.SupportCompanies[company.Id].Devices.Request().AddAsync(harness.StationId);
        await using var portal = await PortalPages.CreateAsync(harness);
        var navigation = portal.Services.GetRequiredService<NavigationManager>();
        navigation.NavigateTo($"/supports/{company.Id}");
        var dialogs = portal.RenderDialogHost();
        var page = portal.Render<SupportCompanyDetail>(p => p.Add(x => x.SupportCompanyId, company.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains("Portal Administrator", page.Find(".support-users-list").TextContent));

        await page.InvokeAsync(() => page.FindAll(".mud-tab").Last().Click());
        portal.WaitFor(page, () => Assert.Contains(StationRegistration.SerialNumber(harness.StationId), page.Markup));

        await page.InvokeAsync(() => page.FindAll("#delete-group-button").First().Click());
        portal.WaitFor(dialogs, () => Assert.NotEmpty(dialogs.FindAll("#confirm-delete-button")));
        await dialogs.InvokeAsync(() => dialogs.Find("#confirm-delete-button").Click());

        portal.WaitFor(page, () => Assert.EndsWith("/supports", navigation.Uri));
        Assert.Null(await harness.Admin.SupportCompanies[company.Id].Request().GetAsync());
    }

    [Fact]
    public async Task A_device_found_by_its_serial_is_added_to_a_company()
    {
        var company = await AddMyCompanyAsync();
        var serial = StationRegistration.SerialNumber(harness.StationId);
        await using var portal = await PortalPages.CreateAsync(harness);
        var navigation = portal.Services.GetRequiredService<NavigationManager>();
        navigation.NavigateTo($"/supports/{company.Id}/add/devices");
        var popovers = portal.Render<MudBlazor.MudPopoverProvider>();
        var page = portal.Render<SupportAddDevices>(p => p.Add(x => x.Id, company.Id.ToString()));
        portal.WaitFor(page, () => Assert.Contains("No devices", page.Markup));

        await page.InvokeAsync(() => page.Find(".mud-autocomplete input").Input(serial[..6]));
        portal.WaitFor(popovers, () => Assert.Contains(serial, popovers.Find(".mud-popover .mud-list").TextContent));
        await popovers.InvokeAsync(() => popovers.FindAll(".mud-popover .mud-list-item").First(i => i.TextContent.Contains(serial)).Click());
        portal.WaitFor(page, () => Assert.Contains(serial, page.Find("tbody").TextContent));
        await page.InvokeAsync(() => page.Find("#add-device-group-button").Click());

        portal.WaitFor(page, () => Assert.EndsWith($"/supports/{company.Id}", navigation.Uri));
        Assert.Equal([harness.StationId], (await harness.Admin.SupportCompanies[company.Id].Devices.Request().GetAsync()).Select(d => d.Id));
    }
}
