/*
 * Code-behind for the support companies list: shows up to 100 rows without a pager, sorted by name
 * with no date ordering, re-renders when the user's application roles change, and opens the create
 * page.
 */
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Pages;

[Authorize]
[Route("/supports")]
[Layout(typeof(MainLayout))]
public partial class SupportCompanies : SelmelixComponent, IDisposable
{
    private readonly Models.Filters.SupportFilter filter = new();

    protected override void OnInitialized()
    {
        filter.RowsPerPage = 100;
        filter.ShowPager = false;
        filter.IsNameAsc = true;
        filter.IsDateCreatedAsc = null;
        UserRoleStore.OnUserApplicationRolesChanged += StateHasChanged;
    }

    public void Dispose()
    {
        // Removes the handler added in OnInitialized so the store stops calling into this
        // component.
        UserRoleStore.OnUserApplicationRolesChanged -= StateHasChanged;
    }

    private void NavigateToCreate()
    {
        NavManager.NavigateTo("/supports/create");
    }
}
