using Bunit;
using Torrinix.AdminPortal.Pages;
using Torrinix.Actors.Groups;
using Torrinix.Service.Tests;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The group pages (jobs A24-A28) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class GroupPageTests(ServiceHarness harness)
{
    [Fact]
    public async Task The_groups_page_lists_the_groups_I_hold_a_role_in()
    {
        await ActorSeed.EnsureAsync(harness);
        var name = $"Group {Guid.NewGuid():N}";
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition(name, DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Listed"));
        await using var portal = await PortalPages.CreateAsync(harness);

        var page = portal.Render<GroupManagement>();

        portal.WaitFor(page, () => Assert.Contains(name, page.Markup));
    }
}
