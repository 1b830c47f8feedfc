/*
 * Checks how sign-in role qualifiers turn into the portal's UserRole flags and back. It covers the
 * add and remove sets computed when a user's roles are edited, the per-group admin check, and the
 * role store's lookup by device id.
 */
using Torrinix.Actors.Authorization;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;

namespace Torrinix.AdminPortal.Tests;

public class RoleTests
{
    [Fact]
    public void ApplicationRolesOfTheSignInBecomeOneUserRoleWithApplicationAdmin()
    {
        // Each qualifier maps to its own flag, and Administrator also adds ApplicationAdmin on
        // top.
        var role = new[] { RoleQualifier.Reader, RoleQualifier.Administrator }.ToUserRole();

        Assert.Equal(UserRole.Reader | UserRole.Administrator | UserRole.ApplicationAdmin, role);
        Assert.True(role.IsAdmin());
    }

    [Fact]
    public void EditingAUsersRolesAddsAndRemovesOnlyTheChangedRoles()
    {
        // A group member as SelmelixService loads it (Administrator also sets ApplicationAdmin), changed to Reader.
        var original = new[] { RoleQualifier.Contributor, RoleQualifier.Administrator }.ToUserRole();
        // The edit drops Administrator and adds Reader; Contributor stays in both.
        var modified = UserRole.Contributor | UserRole.Reader;

        // Flags present in the modified value but not the original are added (Reader). Flags
        // present in the original but not the modified value are removed; the expected list holds
        // only Administrator, so ApplicationAdmin is not returned as a qualifier of its own.
        Assert.Equal(new[] { RoleQualifier.Reader }, original.GetRolesToAdd(modified).ToRoleQualifier());
        Assert.Equal(new[] { RoleQualifier.Administrator }, original.GetRolesToRemove(modified).ToRoleQualifier());
    }

    [Fact]
    public void OnlyAnAdministratorOfTheGroupIsItsAdmin()
    {
        var group = Guid.NewGuid();
        var roles = new Dictionary<Guid, UserRole> { [group] = UserRole.Administrator | UserRole.Reader, [Guid.NewGuid()] = UserRole.Contributor };

        Assert.True(group.IsGroupOrSupportAdmin(roles));
        // The second group holds only Contributor, so its id is not an admin. An id absent from
        // the dictionary gives false, and so does a null dictionary.
        Assert.False(roles.Keys.Last().IsGroupOrSupportAdmin(roles));
        Assert.False(Guid.NewGuid().IsGroupOrSupportAdmin(roles));
        Assert.False(group.IsGroupOrSupportAdmin(null));
    }

    [Fact]
    public void ADeviceIdThatIsNoGuidHasNoServerRole()
    {
        var store = new UserRoleStore();
        var device = Guid.NewGuid();
        // Stored under the Guid; the lookup then takes the id as a string.
        store.UpdateDeviceUserRole(device, UserRole.Contributor);

        Assert.Equal(UserRole.Contributor, store.GetDeviceUserRole(device.ToString()));
        // A key that doesn't parse as a Guid gives NotAServer instead of a stored role.
        Assert.Equal(UserRole.NotAServer, store.GetDeviceUserRole("dtcontrol"));
    }
}
