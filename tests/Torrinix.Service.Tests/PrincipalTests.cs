using Torrinix.Actors.Authorization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Groups;
using Torrinix.Graph;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The portal's users and profile calls (006 UserService; the terms of use) through the request builders and
/// the user and application controllers, as the signed-in administrator, reading and writing the document store.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public class PrincipalTests(ServiceHarness harness) : IAsyncLifetime
{
    private TorrinixGraphClient Client => harness.Admin;

    public Task InitializeAsync() => ActorSeed.EnsureAsync(harness);

    public Task DisposeAsync() => Task.CompletedTask;

    [Fact]
    public async Task My_profile_is_read_and_the_accepted_terms_version_is_saved()
    {
        var me = await Client.Principals.Users.Me.Request().GetAsync();
        Assert.NotNull(me);
        Assert.Equal(ActorSeed.AdminId(harness), me.Id);
        Assert.Equal(ServiceHarness.AdminUserName, me.UserPrincipalName);

        // As UserService.UpdateMyProfileAsync accepts the terms.
        Assert.True(await Client.Principals.Users.Me.Request().UpdateAsync(me with { UserAcceptedTermsVersion = "V1" }));

        var accepted = await Client.Principals.Users.Me.Request().GetAsync();
        Assert.Equal("V1", accepted!.UserAcceptedTermsVersion);
        Assert.Equal(me.DisplayName, accepted.DisplayName);
    }

    [Fact]
    public async Task The_application_users_are_listed_and_each_is_read_by_id()
    {
        var users = await Client.TorrinixApplication.Users.Request().GetAsync();
        Assert.Contains(users, u => u.Id == ActorSeed.AdminId(harness) && u.DisplayName == "Portal Administrator");

        var other = await ActorSeed.AddUserAsync(harness, "someone");
        Assert.Equal("someone", (await Client.Principals.Users[other.Id].Request().GetAsync())!.DisplayName);
        // A user of the tenant without an application role is no user of the application.
        Assert.DoesNotContain(await Client.TorrinixApplication.Users.Request().GetAsync(), u => u.Id == other.Id);
    }

    [Fact]
    public async Task A_users_device_page_holds_the_station_beside_a_role_on_a_group()
    {
        var user = await ActorSeed.AddUserAsync(harness, "stationreader");
        var group = await Client.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition($"Group {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "A test group"));
        Assert.True(await Client.Groups[group.Id].Principals.Request().AddUserToRoleAsync(RoleQualifier.Reader, user.Id));
        Assert.True(await Client.Actors[harness.StationId].Principals.Request().AddAsync(RoleQualifier.Reader, user));

        // The role edges come back in no set order, so the page is asked for a few times.
        for (var i = 0; i < 8; i++)
        {
            var page = await Client.Principals[user.Id].EdgeDevices.Request().GetPagedResultAsync(new SelmelixListFilter(10));
            Assert.Equal([harness.StationId], page.Results.Select(d => d.Id));
        }
    }
}
