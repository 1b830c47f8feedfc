using Torrinix.Actors.Authorization;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Groups;
using Torrinix.Graph;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The portal's group pages (jobs A24-A28; 006 GroupService) through the request builders and the group and application
/// controllers, as the signed-in administrator, reading and writing the document store.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public class GroupTests(ServiceHarness harness) : IAsyncLifetime
{
    private TorrinixGraphClient Client => harness.Admin;

    private Guid Me => ActorSeed.AdminId(harness);

    public Task InitializeAsync() => ActorSeed.EnsureAsync(harness);

    public Task DisposeAsync() => Task.CompletedTask;

    private Task<SelmelixGroup> AddGroupAsync(string? name = null)
        => Client.TorrinixApplication.Groups.Request().AddAsync(new SelmelixGroupDefinition(name ?? $"Group {Guid.NewGuid():N}", DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "A test group"));

    [Fact]
    public async Task A_group_is_created_read_and_edited()
    {
        var name = $"Group {Guid.NewGuid():N}";
        var group = await AddGroupAsync(name);
        Assert.Equal(name, group.Name);
        Assert.Equal(Me, group.OwnerId);

        var read = await Client.Groups[group.Id].Request().GetAsync();
        Assert.NotNull(read);
        Assert.Equal("A test group", read.Description);

        Assert.True(await Client.Groups[group.Id].Request().UpdateAsync(read with { Name = name + " renamed", Description = "Edited" }));
        var edited = await Client.Groups[group.Id].Request().GetAsync();
        Assert.Equal(name + " renamed", edited!.Name);
        Assert.Equal("Edited", edited.Description);
    }

    [Fact]
    public async Task A_group_name_that_is_taken_is_refused_on_create_and_on_edit()
    {
        var first = await AddGroupAsync();
        var second = await AddGroupAsync();

        var onCreate = await Assert.ThrowsAsync<ArgumentException>(() => AddGroupAsync(first.Name));
        Assert.Contains("already exists", onCreate.Message);
        await Assert.ThrowsAsync<ArgumentException>(() => Client.Groups[second.Id].Request().UpdateAsync(second with { Name = first.Name }));
        Assert.Equal(second.Name, (await Client.Groups[second.Id].Request().GetAsync())!.Name);
    }

    [Fact]
    public async Task A_group_I_create_is_among_my_groups_with_me_as_its_administrator()
    {
        var mine = await AddGroupAsync();

        var groups = await Client.Principals.Users.Me.Actors.Request().OfType<SelmelixGroup>().GetAsync();
        Assert.Contains(groups, g => g.Id == mine.Id && g.Name == mine.Name);

        var roles = await Client.Principals.Users.Me.Groups.Request().GetGroupRolesAsync();
        Assert.Equal([RoleQualifier.Administrator], roles.Where(r => r.GroupId == mine.Id).Select(r => r.Role));
    }

    [Fact]
    public async Task Group_users_are_added_given_other_roles_and_removed()
    {
        var group = await AddGroupAsync();
        var user = await ActorSeed.AddUserAsync(harness, "groupmember");
        var principals = Client.Groups[group.Id].Principals;
        Assert.True(await principals.Request().AddUserToRoleAsync(RoleQualifier.Reader, user.Id));

        var byRole = await principals.Request().GetByRoleAsync();
        Assert.Equal([Me], byRole[RoleQualifier.Administrator].Select(p => p.Id));
        Assert.Equal([user.Id], byRole[RoleQualifier.Reader].Select(p => p.Id));

        // A change of role, as the portal makes it: the new role added, the old one removed.
        Assert.True(await principals.Request().AddUserToRoleAsync(RoleQualifier.Contributor, user.Id));
        Assert.True(await principals.Request().RemovePrincipalFromRoleAsync(RoleQualifier.Reader, user.Id));
        byRole = await principals.Request().GetByRoleAsync();
        Assert.Equal([user.Id], byRole[RoleQualifier.Contributor].Select(p => p.Id));
        Assert.False(byRole.ContainsKey(RoleQualifier.Reader));

        Assert.True(await principals.Request().RemovePrincipalFromRoleAsync(RoleQualifier.Contributor, user.Id));
        byRole = await principals.Request().GetByRoleAsync();
        Assert.Equal([RoleQualifier.Administrator], byRole.Keys);
    }

    [Fact]
    public async Task The_last_administrator_of_a_group_cannot_be_removed()
    {
        var group = await AddGroupAsync();
        var principals = Client.Groups[group.Id].Principals;

        await Assert.ThrowsAsync<InvalidOperationException>(() => principals.Request().RemovePrincipalFromRoleAsync(RoleQualifier.Administrator, Me));
        Assert.Equal([Me], (await principals.Request().GetByRoleAsync())[RoleQualifier.Administrator].Select(p => p.Id));
    }

    [Fact]
    public async Task Group_devices_are_added_listed_paged_and_removed()
    {
        var group = await AddGroupAsync();
        var devices = Client.Groups[group.Id].Devices;

        Assert.True(await devices.Request().AddAsync(harness.StationId));
        Assert.Equal([harness.StationId], (await devices.Request().OfType<SelmelixDevice>().GetAsync()).Select(d => d.Id));
        var page = await devices.Request().OfType<SelmelixDevice>().GetPagedResultAsync(new SelmelixListFilter(10));
        Assert.Equal([harness.StationId], page.Results.Select(d => d.Id));

        Assert.True(await devices.Request().RemoveAsync(harness.StationId));
        Assert.Empty(await devices.Request().OfType<SelmelixDevice>().GetAsync());
    }

    [Fact]
    public async Task A_stations_groups_are_read_among_its_other_edges()
    {
        var group = await AddGroupAsync();
        Assert.True(await Client.Groups[group.Id].Devices.Request().AddAsync(harness.StationId));
        // A sub-device of the station, as the portal's configuration save adds one: another kind of edge of the station.
        await Client.Devices.Selmelix[harness.StationId].Devices.Request().AddAsync(new HomeDefinition("Home"));

        Assert.Contains(await Client.Devices[harness.StationId].Groups.Request().GetAsync(), g => g.Id == group.Id);
    }

    [Fact]
    public async Task Deleting_a_group_removes_it_with_its_members_and_devices()
    {
        var group = await AddGroupAsync();
        await Client.Groups[group.Id].Devices.Request().AddAsync(harness.StationId);

        Assert.True(await Client.Groups[group.Id].Request().RemoveAsync());

        Assert.Null(await Client.Groups[group.Id].Request().GetAsync());
        Assert.DoesNotContain(await Client.Principals.Users.Me.Groups.Request().GetGroupRolesAsync(), r => r.GroupId == group.Id);
        Assert.Empty(await Client.Groups[group.Id].Devices.Request().OfType<SelmelixDevice>().GetAsync());
    }

    [Fact]
    public async Task The_default_group_is_added_once_then_found_and_cannot_be_deleted()
    {
        var first = await Client.Groups.Request().GetOrAddDefaultGroupAsync();
        var again = await Client.Groups.Request().GetOrAddDefaultGroupAsync();

        Assert.Equal(SelmelixGroupController.DefaultGroupName, first.Name);
        Assert.True(first.IsDefault);
        Assert.Equal(first.Id, again.Id);
        Assert.Single(await Client.Groups.Request().GetAsync(), g => g.IsDefault == true);

        await Assert.ThrowsAsync<InvalidOperationException>(() => Client.Groups[first.Id].Request().RemoveAsync());
        Assert.NotNull(await Client.Groups[first.Id].Request().GetAsync());
    }
}
