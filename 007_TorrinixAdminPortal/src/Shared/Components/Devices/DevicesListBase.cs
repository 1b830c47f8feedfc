/*
 * Shows one page of a group's devices and moves between pages with continuation tokens returned by
 * the group service. Every load writes the page token and page size into the shared Filter, and it
 * pushes that token onto tokenStack, so the top of the stack is always the page on screen. Going
 * back pops the stack, while a search, a sort or a page-size change clears it and reloads from a
 * null token. The page size comes from browser storage when the component initializes and is saved
 * back whenever it changes. The first load runs after the first render.
 */
using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Authentication;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Devices;

public class DevicesListBase : SelmelixComponent
{
    #region Parameters
    [Parameter]
    public Dictionary<string, bool> ColumnsDisplay { get; set; } = [];

    [Parameter]
    public DeviceFilter Filter { get; set; }

    [Parameter]
    public string GroupId { get; set; } = Guid.Empty.ToString();

    [Parameter]
    public EventCallback<bool> OnIsLoadingChanged { get; set; }
    #endregion

    #region Injectors
    [Inject]
    protected IMapper Mapper { get; set; }

    [Inject]
    private IGroupService GroupService { get; set; }
    #endregion

    #region Properties
    /// <summary>
    /// Current page of devices, mapped from the service results; on mobile it is ordered by
    /// Location.
    /// </summary>
    protected IEnumerable<Torrinix.AdminPortal.Models.Device> devices = Enumerable.Empty<Torrinix.AdminPortal.Models.Device>();
    protected MyDataGrid<Torrinix.AdminPortal.Models.Device> grid = new();

    protected bool IsLoading { get; set; } = false;

    [Inject]
    private ISubscriptionService SubscriptionService { get; set; }

    private string CurrentUri => NavManager.ToBaseRelativePath(NavManager.Uri);
    protected string nextToken = null;
    protected bool nextDisabled = true;
    protected bool previousDisabled = true;

    protected int rowsPerPage = 10;
    /// <summary>
    /// Tokens of the pages visited, the first page being null; for example after two Next clicks it
    /// holds [null, t1, t2].
    /// </summary>
    protected Stack<string> tokenStack = new();
    protected bool userIsReadable = false;
    #endregion

    #region Methods

    #region Reload
    /// <summary>
    /// Runs a query only when GroupId parses as a Guid; otherwise it just re-renders and syncs the
    /// grid's page size.
    /// </summary>
    private async Task LoadDataAsync(string token)
    {
        // Pushed before the request, so the count checked for previousDisabled includes this page.
        tokenStack.Push(token);
        Filter.Token = token;
        Filter.RowsPerPage = rowsPerPage;

        ManageUserAccess();
        var deviceFilter = Filter;
        if (Guid.TryParse(GroupId, out var groupId))
        {
            // The loading flag is raised only for token-based loads, not for first-page loads.
            IsLoading = token != null;
            var collection = await GroupService.GetPagedDevicesAsync(groupId, deviceFilter);
            IsLoading = false;
            if (collection != null)
            {
                // A null or empty continuation token marks the last page.
                nextDisabled = string.IsNullOrEmpty(collection.ContinuationToken);
                nextToken = nextDisabled ? null : collection.ContinuationToken;
                // A count of one means only the first page's null token is on the stack.
                previousDisabled = tokenStack.Count is 1;
                devices = Mapper.Map<IEnumerable<SelmelixDevice>, IEnumerable<Models.Device>>(collection.Results);

                // sorting
                if (ScreenType is ScreenType.Mobile)
                {
                    devices = devices.OrderBy(x => x.Location);
                }
                await OnIsLoadingChanged.InvokeAsync(true);
            }
        }

        StateHasChanged();
        // Keeps the grid's page size equal to the filter's, for example when browser storage gave
        // 25 while the grid had another size.
        if (grid.RowsPerPage != Filter.RowsPerPage)
        {
            await grid.SetRowsPerPageAsync(Filter.RowsPerPage);
        }
    }
    #endregion

    public void Refresh()
    {
        IsLoading = false;
        StateHasChanged();
    }

    public async Task RefreshSearchAsync(bool showInfo = false)
    {
        if (showInfo)
        {
            EventbusService.Publish(new InfoEvent { Message = "reloading", SendToAppInsights = false });
        }

        ResetTokens();
        await LoadDataAsync(null);
    }

    public async Task SearchAsync(DeviceFilter gridFilter)
    {
        // The filter is kept under the page's relative URI plus a suffix for five minutes, and the
        // old entry is removed first.
        DataStoreService.Remove(CurrentUri + "/deviceFilter");
        Filter = gridFilter;

        DataStoreService.GetOrUpdate(CurrentUri + "/deviceFilter", () => gridFilter, new TimeSpan(0, 5, 0));

        ResetTokens();
        await LoadDataAsync(null);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            ResetTokens();
            await LoadDataAsync(null);
            StateHasChanged();
        }
    }

    protected override async Task OnInitializedAsync()
    {
        string localRowsPerPage = await ReadFromBrowserStorageAsync("torrinix.rowPerPage");
        // Falls back to 10 when the stored value is missing or not a number.
        rowsPerPage = !string.IsNullOrEmpty(localRowsPerPage)
       && int.TryParse(localRowsPerPage, out int parsedRowsPerPage) ? parsedRowsPerPage
       : 10;
    }

    protected async Task LoadNextPageAsync()
    {
        await LoadDataAsync(nextToken);
    }

    /// <summary>
    /// Needs at least two entries, which previousDisabled being false implies; from [null, t1, t2]
    /// this pops t2 and t1, and then the load pushes t1 again.
    /// </summary>
    protected async Task LoadPreviousPageAsync()
    {
        tokenStack.Pop(); // Disgard current
        var previousToken = tokenStack.Pop(); // Load previous token
        await LoadDataAsync(previousToken);
    }

    /// <summary>
    /// Leaves userIsReadable unchanged when GroupId is not a Guid or the user has no role for that
    /// group.
    /// </summary>
    protected void ManageUserAccess()
    {
        if (Guid.TryParse(GroupId, out var groupId)
        && AppStorage.UserGroupRoles.TryGetValue(groupId, out var userRole))
        {
            userIsReadable = userRole.IsReaderContributorOrAdmin();
            StateHasChanged();
        }
    }

    protected async Task PageChangeAsync()
    {
        ResetTokens();
        await LoadDataAsync(null);
        StateHasChanged();
    }

    protected void ResetTokens()
    {
        tokenStack.Clear();
        nextToken = null;
    }

    /// <summary>
    /// Does nothing unless the user's group role permits reading.
    /// </summary>
    protected void RowClick(DataGridRowClickEventArgs<Torrinix.AdminPortal.Models.Device> r)
    {
        // redirect to DTControl page if we are on this page
        if (NavManager.Uri.IsDTControl() && IsApplicationAdmin && userIsReadable)
        {
            NavManager.NavigateTo($"/dtcontrol/{r.Item.Id}");
        }
        else if (userIsReadable)
        {
            string currentBaseRelativePath = NavManager.ToBaseRelativePath(NavManager.Uri);
            // A trailing slash is stripped so "devices/" becomes "/devices/{id}" rather than
            // having a double slash.
            if (currentBaseRelativePath.EndsWith('/'))
            {
                currentBaseRelativePath = currentBaseRelativePath.Remove(currentBaseRelativePath.Length - 1);
            }
            NavManager.NavigateTo($"/{currentBaseRelativePath}/{r.Item.Id}");
        }
    }

    protected async Task RowPerPageChangedAsync(IEnumerable<int> values)
    {
        // Only the first selected value is used; it is saved under the same key that
        // OnInitializedAsync reads.
        rowsPerPage = values.First();
        await SaveToBrowserStorageAsync("torrinix.rowPerPage", rowsPerPage.ToString());

        Filter.RowsPerPage = rowsPerPage;
        await grid.SetRowsPerPageAsync(rowsPerPage);
        await PageChangeAsync();
    }

    protected async Task SortBySerialAsync()
    {
        // Flips the serial order and restarts from the first page.
        Filter.IsSerialAscOrder = !Filter.IsSerialAscOrder;
        ResetTokens();
        await LoadDataAsync(null);
    }
    #endregion
}
