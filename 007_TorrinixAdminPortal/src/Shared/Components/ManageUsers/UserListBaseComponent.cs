/*
 * Base for user list components tied to a parent identified by the route Id. It keeps the sort
 * state, original roles, the user list and the role choices, and builds cache keys and list-page
 * URLs from the subclass's BaseCacheKey and BaseUrl. Each Sort method toggles one column (null
 * becomes true, otherwise the value is negated), clears the other two and calls ApplyFilters.
 * Filtering, server-cache cleanup, the admin check and unsaved-cache updates are left to
 * subclasses.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.ManageUsers
{
    public abstract class UserListBaseComponent: SelmelixComponent
    {
        [Parameter] public string Id { get; set; }
        /// <summary>
        /// Initial order is name ascending.
        /// </summary>
        protected UserTableFilter filter = new UserTableFilter
        {
            IsNameAsc = true,
            IsEmailAsc = null,
            IsRoleAsc = null
        };

        protected Guid guidId = Guid.Empty;

        protected Dictionary<Guid, UserRole> originalUsersRoles = new Dictionary<Guid, UserRole>();
        protected List<User> users = new();

        /// <summary>
        /// The four roles a user can be given are listed in reverse enum order. Each label is looked up under
        /// "common.userrole.&lt;RoleName&gt;", so renaming an enum member needs a matching
        /// localisation key.
        /// </summary>
        protected IEnumerable<LabelValue<UserRole>> PossibleRoles => 
            Enum.GetValues<UserRole>().Where(ur => ur is UserRole.ValidUser or UserRole.Reader or UserRole.Contributor or UserRole.Administrator).Reverse().Select(ur => new LabelValue<UserRole>{Value = ur, Label = Loc[$"common.userrole.{ur}"]});

        protected abstract string BaseCacheKey { get; set; }
        /// <summary>
        /// For BaseCacheKey "groups" and Id "abc", this removes "/groups/abc/users/unsaved". A null
        /// Id leaves an empty segment, giving "/groups//users/unsaved".
        /// </summary>
        protected void CleanUnsavedCache()
        {
            DataStoreService.Remove($"/{BaseCacheKey}/{Id}/users/unsaved");
        }
        protected bool IsMyAdmin(User user)
        {
            // True when user.Id equals the id that UserService.GetMyId returns.
            return user.Id == UserService.GetMyId();
        }
        protected void RedirectToListPage()
        {
            // Navigates to the root-relative path built from BaseUrl, for example "/groups".
            NavManager.NavigateTo($"/{BaseUrl}");
        }
        protected abstract string BaseUrl { get; set; }

        protected void SortByEmail()
        {
            // Uses the same toggle as the other sort methods, null → true → false → true, while
            // the other two columns are cleared.
            filter.IsEmailAsc = filter.IsEmailAsc == null ? true : filter.IsEmailAsc == null ? null : !filter.IsEmailAsc;
            filter.IsNameAsc = null;
            filter.IsRoleAsc = null;
            ApplyFilters();
        }

        protected void SortByName()
        {
            filter.IsNameAsc = filter.IsNameAsc == null ? true : filter.IsNameAsc == null ? null : !filter.IsNameAsc;
            filter.IsEmailAsc = null;
            filter.IsRoleAsc = null;
            ApplyFilters();
        }

        protected void SortByRole()
        {
            filter.IsRoleAsc = filter.IsRoleAsc == null ? true : filter.IsRoleAsc == null ? null : !filter.IsRoleAsc;
            filter.IsEmailAsc = null;
            filter.IsNameAsc = null;
            ApplyFilters();
        }
        protected abstract void ApplyFilters();

        protected abstract void CleanServerCache();
        protected abstract bool IsAdmin();
        protected abstract void UpdateUnsavedCache();
    }
}
