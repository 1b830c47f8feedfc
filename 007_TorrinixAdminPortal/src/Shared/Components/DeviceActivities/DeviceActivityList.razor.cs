/*
 * Shows one device's activity history as a paged grid of activity cards, fetching each page from
 * the device service with continuation tokens. LoadData is the single fetch path: every call
 * pushes the token it used onto a stack, so going back pops twice to reach the earlier page's
 * token, while searches, deletions and page-size changes clear the stack and start from the first
 * page. The page size is read from browser storage during initialization, the first page loads
 * after the first render, and size changes are saved back and applied to the grid. Fetch errors
 * are published on the event bus instead of being thrown.
 */
using AutoMapper;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DeviceActivities;

[Authorize]
[Layout(typeof(MainLayout))]
public class DeviceActivityList : SelmelixComponent
{
    [Parameter]
    public DeviceActivityFilter Filter { get; set; } = new();
    [Parameter]
    public Guid DeviceId { get; set; }
    /// <summary>
    /// Continuation token returned by the last fetch, or null when the service reported no further
    /// page.
    /// </summary>
    private string? NextToken;
    [Inject]
    protected IMapper Mapper { get; set; } = null!;
    [Inject]
    private IDeviceService DeviceService { get; set; } = null!;
    private IEnumerable<DeviceActivity>? Activities = new List<DeviceActivity>();
    private MyDataGrid<DeviceActivity> DeviceActivityGrid = new();
    private bool IsLoading { get; set; } = true;
    private bool NextDisabled = true;
    private bool PreviousDisabled = true;
    private int RowsPerPage = 10;
    /// <summary>
    /// Holds the token used for each loaded page, with null at the bottom for the first page, so a
    /// count of 1 means the first page is showing.
    /// </summary>
    private Stack<string?> TokenStack = new();
    /// <summary>
    /// Only clears the loading flag and re-renders; it fetches nothing.
    /// </summary>
    public void Refresh()
    {
        IsLoading = false;
        StateHasChanged();
    }
    public async Task RefreshSearch(bool showInfo = false)
    {
        if (showInfo)
        {
            EventbusService.Publish(new InfoEvent { Message = "reloading", SendToAppInsights = false });
        }
        ResetTokens();
        await LoadData(null);
    }
    public async Task Search(DeviceActivityFilter gridFilter)
    {
        Filter = gridFilter;
        ResetTokens();
        await LoadData(null);
    }
    /// <summary>
    /// Data loads only once, after the first render, with a fresh token stack.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            ResetTokens();
            await LoadData(null);
            StateHasChanged();
        }
    }
    protected override async Task OnInitializedAsync()
    {
        // Replaces any Filter passed in as a parameter with an empty one.
        Filter = new DeviceActivityFilter();
        await ReadRowPerPage();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "activity-list d-flex flex-column flex-grow-1");
        builder.AddAttribute(2, "b-hcr8qrkjhh");
        builder.OpenComponent<MyDataGrid<DeviceActivity>>(3);
        builder.AddComponentParameter(4, "Loading", IsLoading);
        builder.AddComponentParameter(5, "Items", Activities);
        builder.AddComponentParameter(6, "Striped", false);
        builder.AddComponentParameter(7, "LoadingMessage", Loc["common.loadingDots"].Value);
        builder.AddComponentParameter(8, "NoRecordsMessage", Loc["noActivities"].Value);
        builder.AddAttribute(9, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<MyColumn<DeviceActivity>>(10);
            columns.AddAttribute(11, "CellTemplate", (RenderFragment<MyCellContext<DeviceActivity>>)(context => cell =>
            {
                cell.OpenComponent<DeviceActivityCard>(12);
                cell.AddComponentParameter(13, "DeleteOrEditDone", EventCallback.Factory.Create(this, DeleteDone));
                cell.AddComponentParameter(14, "DeviceActivity", context.Item);
                cell.CloseComponent();
            }));
            columns.CloseComponent();
        }));
        builder.AddAttribute(15, "PagerContent", (RenderFragment)(pager =>
        {
            pager.OpenComponent<MyDataGridPager<DeviceActivity>>(16);
            pager.AddComponentParameter(17, "Filter", Filter);
            pager.AddComponentParameter(18, "Next", EventCallback.Factory.Create(this, LoadNextPage));
            pager.AddComponentParameter(19, "Previous", EventCallback.Factory.Create(this, LoadPreviousPage));
            pager.AddComponentParameter(20, "IsLoading", IsLoading);
            pager.AddComponentParameter(21, "PreviousDisabled", (bool?)PreviousDisabled);
            pager.AddComponentParameter(22, "NextDisabled", (bool?)NextDisabled);
            pager.AddComponentParameter(23, "OnRowPerPageChange", EventCallback.Factory.Create<IEnumerable<int>>(this, RowPerPageChanged));
            pager.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(24, value => DeviceActivityGrid = (MyDataGrid<DeviceActivity>)value);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// ResetTokens has already set NextToken to null, so this always reloads the first page on an
    /// empty stack.
    /// </summary>
    private async Task DeleteDone()
    {
        ResetTokens();
        await LoadData(NextToken);
    }

    private async Task LoadData(string? token)
    {
        try
        {
            IsLoading = true;
            // The token is pushed before the fetch, so it stays on the stack even if the call
            // fails. Trace: the first load leaves [null]; Next with token A leaves [null, A];
            // Previous pops A and null, then reloads with null, leaving [null] again.
            TokenStack.Push(token);
            Filter.Token = token;
            Filter.RowsPerPage = RowsPerPage;
            var result = await DeviceService.GetActivitiesByDeviceIdAsync(DeviceId, Filter);
            // A null or empty continuation token disables Next and clears NextToken.
            NextDisabled = string.IsNullOrEmpty(result.ContinuationToken);
            NextToken = NextDisabled ? null : result.ContinuationToken;
            // Previous is enabled only when an earlier page's token sits below the current one.
            PreviousDisabled = TokenStack.Count == 1;
            Activities = result.Results;
            // Stamps each returned activity with this component's DeviceId.
            foreach (var activity in Activities)
            {
                activity.DeviceId = DeviceId;
            }
            IsLoading = false;
        }
        catch (Exception ex)
        {
            EventbusService.Publish(new ErrorEvent() { Ex = ex });
            IsLoading = false;
        }
        finally
        {
            // Keeps the grid's page size in line with the filter after every load, including a
            // failed one; the returned task is discarded, not awaited.
            if (DeviceActivityGrid?.RowsPerPage != Filter.RowsPerPage)
            {
                _ = DeviceActivityGrid?.SetRowsPerPageAsync(Filter.RowsPerPage);
            }
        }
    }

    private async Task LoadNextPage()
    {
        await LoadData(NextToken);
    }
    private async Task LoadPreviousPage()
    {
        // Needs at least two entries on the stack, which is the case whenever PreviousDisabled is
        // false.
        TokenStack.Pop(); // Remove the current token
        var previousToken = TokenStack.Pop(); // Get the previous token
        await LoadData(previousToken);
    }
    private async Task PageChange()
    {
        ResetTokens();
        await LoadData(null);
        StateHasChanged();
    }
    private async Task ReadRowPerPage()
    {
        var value = await ReadFromBrowserStorageAsync("torrinix.activityRowPerPage");
        // A missing, empty or non-numeric stored value falls back to 10 rows.
        RowsPerPage = !string.IsNullOrEmpty(value) && int.TryParse(value, out var intValue)
        ? intValue
        : 10;
    }

    private void ResetTokens()
    {
        TokenStack.Clear();
        NextToken = null;
    }

    private async Task RowPerPageChanged(IEnumerable<int> values)
    {
        // Only the first selected value is used; First throws if the sequence is empty.
        RowsPerPage = values.First();
        await SaveToBrowserStorageAsync("torrinix.activityRowPerPage", RowsPerPage.ToString());
        Filter.RowsPerPage = RowsPerPage;
        await DeviceActivityGrid.SetRowsPerPageAsync(RowsPerPage);
        // Tokens are reset and the first page is fetched again using the new size.
        await PageChange();
    }
}
