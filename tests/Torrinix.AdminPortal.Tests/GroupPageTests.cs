/*
 * Renders the group list page through bUnit on the shared harness and checks that a group the
 * signed-in administrator adds through IGroupService appears in it.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.Service.Tests;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The group list page rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class GroupPageTests(ServiceHarness harness)
{
    [Fact]
    public async Task The_groups_page_lists_the_groups_I_create()
    {
        await ActorSeed.EnsureAsync(harness);
        var name = $"Group {Guid.NewGuid():N}";
        await using var portal = await PortalPages.CreateAsync(harness);
        await portal.Services.GetRequiredService<IGroupService>().AddGroupAsync(new Models.Group { Name = name, Description = "Listed" });

        var page = portal.Render<GroupManagement>();

        // The list loads asynchronously, so the test waits for the name to appear.
        portal.WaitFor(page, () => Assert.Contains(name, page.Markup));
    }
}
