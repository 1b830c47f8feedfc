using Bunit;
using Bunit.TestDoubles;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Actors.Groups;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Pages;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Authentication;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.Service.Tests;

namespace Torrinix.AdminPortal.Tests;

/// <summary>Job A1: the login page with a user signed in through the sign-in stand-in; the connection and its roles.</summary>
[Collection(PortalPagesCollection.Name)]
public class LoginPageTests(ServiceHarness harness)
{
    [Fact]
    public async Task A_signed_in_user_goes_to_the_devices_and_connects_with_application_and_group_roles()
    {
        await ActorSeed.EnsureAsync(harness);
        var group = await harness.Admin.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Group {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Mine"));
        await using var portal = await PortalPages.CreateAsync(harness);

        portal.Render<Login>();

        var navigation = portal.Services.GetRequiredService<BunitNavigationManager>();
        Assert.EndsWith("/devices", navigation.Uri);
        Assert.True(await portal.Services.GetRequiredService<IAuthenticationService>().VerifyAuthenticationAsync());
        Assert.Equal(UserRole.Administrator, portal.Services.GetRequiredService<IUserRoleStore>().UserApplicationRoles! & UserRole.Administrator);
        Assert.Equal(UserRole.Administrator, portal.Services.GetRequiredService<AppData>().UserGroupRoles[group.Id] & UserRole.Administrator);
        Assert.Empty(portal.Errors);
    }
}
