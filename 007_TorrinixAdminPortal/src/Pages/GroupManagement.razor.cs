/*
 * Sets up the group list page: its filter is set once on initialization, and the page re-renders
 * on each change of the user's application roles until it is disposed.
 */
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Shared.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Pages
{
    [Authorize]
    [Layout(typeof(Torrinix.AdminPortal.Shared.MainLayout))]
    [Route("/groups")]
    public partial class GroupManagement : SelmelixComponent, IDisposable
    {
        private readonly GroupFilter filter = new();

        protected override void OnInitialized()
        {
            // Shows up to 1000 rows on one page with no pager, sorted by name ascending and with
            // no creation-date order.
            filter.RowsPerPage = 1000;
            filter.ShowPager = false;
            filter.IsNameAsc = true;
            filter.IsDateCreatedAsc = null;
            UserRoleStore.OnUserApplicationRolesChanged += StateHasChanged;
        }

        public void Dispose()
        {
            // Removes the handler added in OnInitialized, so the store stops re-rendering this
            // page.
            UserRoleStore.OnUserApplicationRolesChanged -= StateHasChanged;
        }

        private void NavigateToCreate()
        {
            NavManager.NavigateTo("/groups/create");
        }
    }
}
