/*
 * Shows the current user's groups in a grid. After the first render it loads the groups and their
 * owners, then re-filters whenever a filter-changed event arrives on the event bus. FetchData
 * fills groups and the owners map before the subscription exists, so bus-driven filtering always
 * has data. The sort methods change the shared Filter and clear the other sort key, so only one
 * ordering is active at a time.
 */
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public partial class GroupList : SelmelixComponent, IDisposable
{
    [Parameter]
    public GroupFilter Filter { get; set; }

    [Inject]
    protected IGroupService GroupService { get; set; }

    private bool IsLoading => LoadingStateStore.IsLoading;

    private IEnumerable<Group> groups;

    private IEnumerable<Group> filteredGroups = Enumerable.Empty<Group>();

    private Dictionary<Guid, User> owners = new();

    private IDisposable filterSubscription;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        if (firstRender)
        {
            await FetchData();

            // Subscribing only after FetchData means ApplyFilters is never triggered by the bus
            // while groups is still null.
            filterSubscription = EventbusService.Subscribe(
                (object _, FilterChangedEvent __) => ApplyFilters(true));
        }
    }

    public void Dispose()
    {
        // The event bus outlives the page, so its handler is removed when the list goes.
        filterSubscription?.Dispose();
    }

    /// <summary>
    /// Sort clicks are UI events, so Blazor re-renders after them anyway. The bus callback is not a
    /// UI event and passes true to force StateHasChanged.
    /// </summary>
    private void ApplyFilters(bool render = false)
    {
        filteredGroups = Filter.Filter(groups);
        if (render)
        {
            StateHasChanged();
        }
    }

    private async Task FetchData()
    {
        LoadingStateStore.SetLoadingState(true);
        groups = await GroupService.GetMyGroupsAsync();

        // Distinct requests each owner once. ToDictionary below would throw if the service
        // returned two users with the same Id.
        IEnumerable<User> ownerUsers = await UserService.GetUsersAsync(groups.Select(g => g.OwnerId).Distinct());
        owners = ownerUsers.ToDictionary(u => u.Id, u => u);

        ApplyFilters();
        LoadingStateStore.SetLoadingState(false);
        StateHasChanged();
    }

    private void RowClick(DataGridRowClickEventArgs<Group> r)
    {
        NavManager.NavigateTo($"/groups/{r.Item.Id}");
    }

    private void SortByDateCreated()
    {
        // Date cycles null → false → true → false, so the first click sorts newest first. Name,
        // below, starts at true (ascending).
        Filter.IsDateCreatedAsc = Filter.IsDateCreatedAsc == null ? false : !Filter.IsDateCreatedAsc;
        Filter.IsNameAsc = null;
        ApplyFilters();
    }

    private void SortByName()
    {
        Filter.IsNameAsc = Filter.IsNameAsc == null ? true : !Filter.IsNameAsc;
        Filter.IsDateCreatedAsc = null;
        ApplyFilters();
    }
}
