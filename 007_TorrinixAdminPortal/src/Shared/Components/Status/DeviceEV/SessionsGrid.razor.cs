/*
 * Shows one device's charging-session history as an expandable table, with one row per session and
 * child rows for its phases, plus a filter panel and an Excel export of the loaded rows. After the
 * first render, LoadDataAsync builds a TransactionsFilter from the live `filter` field and asks
 * DeviceService for one page. It maps the results to Session objects, formats their dates in the
 * device TimeZone and sorts them by start date. The continuation token is kept in `_nextToken`: a
 * fresh load replaces Sessions, and "load more" appends to it. The filter panel edits `filter` and
 * `_dateRange` in place, and `_filterState` holds a snapshot taken when the panel opens so Cancel
 * can roll back. BuildRenderTree renders either the grid or the filter panel, depending on
 * `_filtersOpen`.
 */
using AutoMapper;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Utils;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceEV;

using Phase = Torrinix.AdminPortal.Models.Phase;

/// <summary>
/// The component is rendered by hand in BuildRenderTree. Sequence numbers are fixed literals that
/// must stay unique within each builder frame. The helper methods take a base sequence and add
/// offsets of up to +3, so their callers space the bases at least four apart. Inserting a new frame
/// means picking numbers that don't collide with those ranges.
/// </summary>
[Authorize]
public class SessionsGrid : SelmelixComponent
{
    /// <summary>
    /// Arrow markup for the expand button in each session row. The collapsed and expanded states
    /// use the same markup, and the expanded one differs only by a 180-degree rotation style.
    /// </summary>
    private readonly string _arrowIcon = "<svg width=\"20\" height=\"10\" viewBox=\"0 0 15 9\" fill=\"none\"><path d=\"M1.16602 1.12109L7.16602 7.12109L13.166 1.12109\" stroke=\"#7E7E7E\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>";

    /// <summary>
    /// Added as a bare attribute to every plain element this class opens, so all of them carry the
    /// same attribute value that scoped style rules can match.
    /// </summary>
    private const string CssScope = "b-933qnk5r9b";

    /// <summary>
    /// These icon strings are inner SVG content passed as MudIcon's Icon parameter, unlike
    /// _arrowIcon, which includes its own svg wrapper.
    /// </summary>
    private const string RemoveFiltersIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zm2.46-7.12l1.41-1.41L12 12.59l2.12-2.12 1.41 1.41L13.41 14l2.12 2.12-1.41 1.41L12 15.41l-2.12 2.12-1.41-1.41L10.59 14l-2.13-2.12zM15.5 4l-1-1h-5l-1 1H5v2h14V4z\"/>";

    private const string RefreshIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";

    private const string FilterIcon = "<g><path d=\"M0,0h24 M24,24H0\" fill=\"none\"/><path d=\"M7,6h10l-5.01,6.3L7,6z M4.25,5.61C6.27,8.2,10,13,10,13v6c0,0.55,0.45,1,1,1h2c0.55,0,1-0.45,1-1v-6 c0,0,3.72-4.8,5.74-7.39C20.25,4.95,19.78,4,18.95,4H5.04C4.21,4,3.74,4.95,4.25,5.61z\"/><path d=\"M0,0h24v24H0V0z\" fill=\"none\"/></g>";

    private const string ExportIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M5,20h14v-2H5V20z M19,9h-4V3H9v6H5l7,7L19,9z\"/></g>";

    #region Data

    /// <summary>
    /// Range bound to the date range picker. Its ends reach `filter` only when ApplyDateFilter
    /// runs, and CanSearch reads it to enable the Apply button.
    /// </summary>
    private DateRange _dateRange = new();
    /// <summary>
    /// Captured when the filter panel renders, so it is null until the panel has been shown once.
    /// ResetDateRange uses a null-conditional call for that reason.
    /// </summary>
    private MudDateRangePicker _dateRangePicker = null!;

    /// <summary>
    /// Copy of `filter` taken each time the panel opens. Cancel restores from it, so edits made in
    /// the panel can be discarded.
    /// </summary>
    private SessionFilter _filterState = new();
    /// <summary>
    /// Switches the whole render between the grid with its action bar and the filter panel. It also
    /// hides the load-more button.
    /// </summary>
    private bool _filtersOpen;
    /// <summary>
    /// A single direction shared by the session sort and the phase sort. With false, sorting is
    /// descending, so the largest start timestamps (the newest) come first.
    /// </summary>
    private bool _isStartDateAscOrder = false;
    /// <summary>
    /// True when the last response carried a continuation token. It decides whether RenderLoadMore
    /// shows its button.
    /// </summary>
    private bool _loadMore;

    [Parameter]
    public string? Id { get; set; }

    /// <summary>
    /// Starts true so the table shows its loading state, and the export and load-more buttons are
    /// disabled, until the first load finishes.
    /// </summary>
    private bool IsLoading { get; set; } = true;

    /// <summary>
    /// The filter can be applied once the date range has both ends.
    /// </summary>
    private bool CanSearch => _dateRange?.Start != null && _dateRange?.End != null;

    [Inject]
    protected IDeviceService DeviceService { get; set; } = null!;

    [Inject]
    private IJSRuntime _jsRuntime { get; set; } = null!;

    [Inject]
    protected ExcelSessionsService ExcelSessionsService { get; set; } = null!;

    [Inject]
    protected IMapper Mapper { get; set; } = null!;

    /// <summary>
    /// Token returned by the last page, passed back by LoadMoreAsync. Null means there is no
    /// further page or that a fresh load is due.
    /// </summary>
    private string? _nextToken;
    /// <summary>
    /// Page size sent to the service, not the table's own rows-per-page. It defaults to 5 and is
    /// replaced in OnInitializedAsync by a stored value when one exists.
    /// </summary>
    private int _rowsPerPage = 5;

    [Parameter]
    public string TimeZone { get; set; } = "America/Toronto";

    private MudTable<Session> _table = null!;
    /// <summary>
    /// Live filter read by LoadDataAsync and edited by the panel's selects. ClearFilters and
    /// ResetFilters replace the instance rather than mutate it, so each render passes the current
    /// instance to FilterSessionButtons.
    /// </summary>
    private SessionFilter filter = new();

    /// <summary>
    /// All sessions loaded so far. A load without a token replaces it, a load with a token appends
    /// to it, and every load re-sorts it.
    /// </summary>
    private IEnumerable<Session> Sessions { get; set; } = new List<Session>();

    #endregion Data

    #region Actions

    /// <summary>
    /// Exports only the sessions already loaded, across all pages fetched so far, not the device's
    /// full history on the server. Nothing happens when Sessions is null.
    /// </summary>
    public async Task ExportExcelAsync()
    {
        if (Sessions != null)
        {
            // The service is configured through properties, so TimeZone and Data must be set
            // before CreateExcelFile reads them.
            ExcelSessionsService.TimeZone = TimeZone;
            ExcelSessionsService.Data = Sessions.ToList();
            var excelBytes = ExcelSessionsService.CreateExcelFile();

            // The file name carries today's day without a leading zero and a two-digit month, as
            // produced by SystemTime.Now().
            var day = SystemTime.Now().ToString("d-MM-yyyy");
            var fileName = $"Session_history_{day}.xlsx";
            // The browser function is looked up by the name downloadFileFromStream and receives
            // the file name and the workbook bytes.
            await JsRuntime.InvokeVoidAsync("downloadFileFromStream", fileName, excelBytes);
        }
    }

    /// <summary>
    /// With a null or empty token it fetches the first page and replaces Sessions; with a token it
    /// fetches the next page and appends. Either way it updates the paging state, formats the rows,
    /// re-sorts, resizes the table and clears IsLoading through InvokeAsync.
    /// </summary>
    public async Task LoadDataAsync(string? token)
    {
        // Set before the awaited call so any render during the fetch shows the table loading and
        // disables the buttons bound to IsLoading.
        IsLoading = true;

        // This local shadows the `filter` field, so the field is reached through `this.filter`.
        // Its values are copied at call time, and later edits in the panel don't affect a request
        // already sent.
        var filter = new TransactionsFilter
        {
            PageSize = _rowsPerPage,
            ContinuationToken = token,
            TransactionType = this.filter.Type,
            ChargingState = this.filter.Direction,
            StartFromDate = this.filter.StartDate,
            StartToDate = this.filter.EndDate,
        };

        // Id must hold a GUID string. Guid.Parse throws on a null or malformed value.
        var result = await DeviceService.GetSessionHistoryAsync(Guid.Parse(Id!), filter);

        // A null or empty token from the service ends paging. Clearing _nextToken keeps
        // LoadMoreAsync from resending an earlier token.
        _loadMore = !string.IsNullOrEmpty(result.ContinuationToken);
        if (!_loadMore)
            _nextToken = null;
        else
            _nextToken = result.ContinuationToken;

        var sessions = Mapper.Map<IEnumerable<TransactionDefinition>, IEnumerable<Session>>(result.Results);
        foreach (var session in sessions)
        {
            // Session duration comes from the Unix-second start and end, and is empty when either
            // end is missing.
            session.DurationStr = GetSessionDuration(session);
            // Each phase gets display strings in the device TimeZone: a date such as "d MMM yyyy"
            // and a 12-hour "h:mm tt" time. RenderPhaseCells shows these strings instead of the
            // raw dates.
            foreach (var sessionPhase in session.Phases!)
            {
                sessionPhase.StartDateStr = sessionPhase.StartDate.GetDeviceLocalTimeString("d MMM yyyy", TimeZone);
                sessionPhase.StartTime = sessionPhase.StartDate.GetDeviceLocalTimeString("h:mm tt", TimeZone);

                sessionPhase.EndDateStr = sessionPhase.EndDate.GetDeviceLocalTimeString("d MMM yyyy", TimeZone);
                sessionPhase.EndTime = sessionPhase.EndDate.GetDeviceLocalTimeString("h:mm tt", TimeZone);

                sessionPhase.DurationStr = sessionPhase.Duration.GetDurationString();
            }
        }

        // An empty token marks a fresh load (first render, refresh or search), so earlier pages
        // are dropped. Otherwise the new page is appended to what is already shown.
        if (string.IsNullOrEmpty(token))
            Sessions = sessions;
        else
            Sessions = Sessions?.Concat(sessions).ToList();

        // Sorting after every load merges an appended page into the current order. For example, in
        // descending order a first page with start times 300 and 200 plus a next page with 250 and
        // 100 becomes 300, 250, 200, 100 instead of 300, 200, 250, 100.
        SortByStartDate(false);

        // The table's rows-per-page is set to the number of loaded sessions, so everything loaded
        // fits on one table page and "load more" takes the place of the table's own paging. For
        // example, 5 loaded then 5 more gives 10. With zero sessions it keeps the table's current
        // value, or 10 if that is unavailable.
        if (Sessions != null && _table?.RowsPerPage != Sessions.Count())
            _table?.SetRowsPerPage(Sessions.Count() != 0 ? Sessions.Count() : _table?.RowsPerPage ?? 10);

        // Clearing IsLoading and re-rendering through InvokeAsync runs them on the renderer's
        // context, whichever context the await resumed on.
        await InvokeAsync(() =>
        {
            IsLoading = false;
            StateHasChanged();
        });
    }

    /// <summary>
    /// Passing true flips the direction first (used by the header clicks); passing false re-applies
    /// the current direction (used after each load). Sessions without a start date sort before all
    /// others in ascending order and after them in descending order, because null compares lowest
    /// for nullable values.
    /// </summary>
    public void SortByStartDate(bool changeOrder)
    {
        if (Sessions == null)
            return;

        if (changeOrder)
        {
            _isStartDateAscOrder = !_isStartDateAscOrder;
        }

        Sessions = Sessions.OrderByDirection(_isStartDateAscOrder ? SortDirection.Ascending : SortDirection.Descending,
            session => session.StartDate).ToList();
        // Each session's phases are re-ordered in the same direction as the sessions, so expanded
        // child rows follow the header's sort arrow.
        var sessions = new List<Session>();
        foreach (var session in Sessions)
        {
            session.Phases = session.Phases?.OrderByDirection(_isStartDateAscOrder ? SortDirection.Ascending : SortDirection.Descending,
                phase => phase.StartDate).ToList();
            sessions.Add(session);
        }

        Sessions = sessions;

    }

    /// <summary>
    /// ShowChild drives both the arrow's rotation in RenderRow and whether RenderPhaseRows emits
    /// child rows. It lives on the Session object, so it survives re-sorting. A fresh load replaces
    /// the objects with newly mapped ones, so earlier expansions are not carried over.
    /// </summary>
    public void ToggleChild(Session session)
    {
        session.ShowChild = !session.ShowChild;
    }

    #endregion Actions

    #region Lifycycle

    /// <summary>
    /// Loading waits for the first render because LoadDataAsync resizes the table through `_table`,
    /// and that reference is captured only once the table has rendered.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            ResetTokens();
            await LoadDataAsync(null);
            StateHasChanged();
        }
    }

    /// <summary>
    /// Runs before the first render, so the stored page size is in place before the first load.
    /// int.Parse throws if the stored value is not numeric.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Get row per page from local storage
        string rowsPerPage = await ReadFromBrowserStorageAsync("torrinix.rowPerPage");
        if (!string.IsNullOrEmpty(rowsPerPage))
        {
            _rowsPerPage = int.Parse(rowsPerPage);
        }
    }

    #endregion Lifycycle

    #region Filters
    /// <summary>
    /// Raised when the picker closes. It copies the picked range into `filter`, taking the start
    /// as-is and passing the end through EndOfDay. A null range or null ends give null filter
    /// dates.
    /// </summary>
    private void ApplyDateFilter()
    {
        filter.StartDate = _dateRange?.Start;
        filter.EndDate = _dateRange?.End.EndOfDay();
    }

    /// <summary>
    /// Restores the values that were in place when the panel opened, including the range shown by
    /// the picker, and then closes the panel without loading anything.
    /// </summary>
    private void Cancel()
    {
        ResetFilters();
        ToggleFilters();
    }

    /// <summary>
    /// A new instance is assigned rather than fields cleared, so `_filterState` and any earlier
    /// reference keep their own values.
    /// </summary>
    private void ClearFilters()
    {
        filter = new SessionFilter();
    }

    /// <summary>
    /// Both timestamps are Unix seconds. For example, start 1000 and end 4600 give a 3600-second
    /// span, which is passed to GetDurationString. A missing start or end returns an empty string.
    /// </summary>
    private string GetSessionDuration(Session session)
    {
        var durationStr = string.Empty;
        if (!session.EndDate.HasValue || !session.StartDate.HasValue)
            return durationStr;

        var duration = DateTimeOffset.FromUnixTimeSeconds(session.EndDate.Value) - DateTimeOffset.FromUnixTimeSeconds(session.StartDate.Value);
        return duration.GetDurationString();
    }

    /// <summary>
    /// Fetches the page after the last one using the stored token, and LoadDataAsync appends it.
    /// </summary>
    private async Task LoadMoreAsync()
    {
        await LoadDataAsync(_nextToken);
    }

    /// <summary>
    /// Drops the token and reloads from the first page with the current filter, replacing the
    /// loaded sessions.
    /// </summary>
    private async Task RefreshAsync()
    {
        ResetTokens();
        await LoadDataAsync(null);
    }

    /// <summary>
    /// Clears the filter values, the picker range and the picker display, then reloads the first
    /// page, which is now unfiltered.
    /// </summary>
    private void RemoveFilters()
    {
        ClearFilters();
        ResetDateRange();
        SearchByFilterAsync();
    }

    /// <summary>
    /// Clears the ends on the existing DateRange object rather than replacing it, then asks the
    /// picker to clear its display. The dates already copied into `filter` are left as they are.
    /// </summary>
    private void ResetDateRange()
    {
        if (_dateRange?.Start != null)
            _dateRange!.Start = null;

        if (_dateRange?.End != null)
            _dateRange!.End = null;

        _dateRangePicker?.ClearAsync(true);
    }

    /// <summary>
    /// Restores from a clone, so further edits to `filter` can't change the snapshot. The
    /// snapshot's dates are converted back to DateTime for the picker's range.
    /// </summary>
    private void ResetFilters()
    {
        filter = (SessionFilter)_filterState.Clone();

        if (_dateRange != null)
        {
            _dateRange.Start = filter.StartDate?.DateTime;
            _dateRange.End = filter.EndDate?.DateTime;
        }
    }

    private void ResetTokens()
    {
        _nextToken = null;
    }

    /// <summary>
    /// Closes the panel if it is open, so the grid renders again, and then loads the first page
    /// with the current `filter`.
    /// </summary>
    private async Task SearchByFilterAsync()
    {
        if (_filtersOpen)
            ToggleFilters();

        ResetTokens();
        await LoadDataAsync(null);
    }

    /// <summary>
    /// A snapshot is taken only when opening. Closing leaves `_filterState` as it was, so Cancel
    /// always rolls back to the state at the moment the panel opened.
    /// </summary>
    private void ToggleFilters()
    {
        _filtersOpen = !_filtersOpen;

        if (_filtersOpen)
            _filterState = (SessionFilter)filter.Clone();
    }

    #endregion Filters

    #region Rendering

    /// <summary>
    /// Renders an outer span holding an action-bar span. When the panel is closed, the bar is
    /// followed by the sort header and the table; when it is open, by a MudPaper with the filter
    /// panel.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "session-grid");
        builder.AddAttribute(2, "style", "width: 100%;");
        builder.AddAttribute(3, CssScope);

        builder.OpenElement(4, "span");
        builder.AddAttribute(5, "class", "d-inline-flex flex-row actions");
        builder.AddAttribute(6, CssScope);
        // The action buttons appear only while the panel is closed. The filter chips and the
        // remove-filters button appear only when `filter` is not empty.
        if (!_filtersOpen)
        {
            if (!filter.IsNull())
            {
                // On desktop the filter chips sit inside the action bar. On mobile and tablet they
                // are rendered below it, further down.
                if (!ScreenType.IsMobileTabletLayout())
                    RenderFilterSessionButtons(builder, 7);

                builder.OpenComponent<MudSpacer>(11);
                builder.CloseComponent();

                builder.OpenComponent<MudButton>(13);
                builder.AddComponentParameter(14, "Class", "height-47 mr-1");
                builder.AddComponentParameter(15, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, RemoveFilters));
                builder.AddComponentParameter(16, "Color", Color.Secondary);
                builder.AddComponentParameter(17, "Variant", Variant.Outlined);
                builder.AddAttribute(18, "ChildContent", (RenderFragment)RenderRemoveFiltersContent);
                builder.CloseComponent();
            }

            builder.OpenComponent<MudButton>(25);
            builder.AddComponentParameter(26, "Color", Color.Secondary);
            builder.AddComponentParameter(27, "Class", "height-47 mr-1");
            builder.AddComponentParameter(28, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, RefreshAsync));
            builder.AddComponentParameter(29, "Variant", Variant.Outlined);
            builder.AddAttribute(30, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudIcon>(31);
                content.AddComponentParameter(32, "Icon", RefreshIcon);
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(34);
            builder.AddComponentParameter(35, "Color", Color.Secondary);
            builder.AddComponentParameter(36, "Class", "height-47 mr-1");
            builder.AddComponentParameter(37, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleFilters));
            builder.AddComponentParameter(38, "Variant", Variant.Outlined);
            builder.AddAttribute(39, "ChildContent", (RenderFragment)RenderFiltersButtonContent);
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(47);
            builder.AddComponentParameter(48, "Color", Color.Secondary);
            builder.AddComponentParameter(49, "Class", "height-47 mr-1");
            builder.AddComponentParameter(50, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ExportExcelAsync));
            builder.AddComponentParameter(51, "Variant", Variant.Outlined);
            // Export is disabled while loading, so it can't run against a half-replaced Sessions
            // list.
            builder.AddComponentParameter(52, "Disabled", IsLoading);
            builder.AddAttribute(53, "ChildContent", (RenderFragment)RenderExportButtonContent);
            builder.CloseComponent();
        }
        builder.CloseElement();

        if (!_filtersOpen)
        {
            if (!filter.IsNull() && ScreenType.IsMobileTabletLayout())
                RenderFilterSessionButtons(builder, 60);

            // Sort control for narrow layouts. It flips the same start-date order as the
            // start-date column header.
            builder.OpenComponent<HeaderSortComponent>(64);
            builder.AddComponentParameter(65, "Breakpoint", Breakpoint.Sm);
            builder.AddComponentParameter(66, "Headers", new List<HeaderSort>
            {
                new HeaderSort(Loc["common.startDate"], _isStartDateAscOrder, () => SortByStartDate(true), IsLoading)
            });
            builder.CloseComponent();

            builder.OpenComponent<MudTable<Session>>(68);
            builder.AddComponentParameter(69, "Items", Sessions);
            builder.AddComponentParameter(70, "Breakpoint", Breakpoint.Sm);
            // The table gets a taller fixed height only when there are rows to show. An empty
            // table shrinks to 150px around the no-records text.
            builder.AddComponentParameter(71, "Height", Sessions != null && Sessions.Any() ? "50vh" : "150px");
            builder.AddComponentParameter(72, "FixedHeader", true);
            builder.AddComponentParameter(73, "Hover", true);
            builder.AddComponentParameter(74, "Loading", IsLoading);
            builder.AddAttribute(75, "HeaderContent", (RenderFragment)RenderHeaderContent);
            // The fragment sequence numbers (106, 152, 204, 213) are set above the highest number
            // each fragment uses, so every number stays unique in the file.
            builder.AddAttribute(106, "RowTemplate", (RenderFragment<Session>)RenderRow);
            builder.AddAttribute(152, "ChildRowContent", (RenderFragment<Session>)RenderPhaseRows);
            builder.AddAttribute(204, "PagerContent", (RenderFragment)RenderLoadMore);
            builder.AddAttribute(213, "NoRecordsContent", (RenderFragment)(content => content.AddContent(214, Loc["nosessions"].Value)));
            // Keeps the table reference that LoadDataAsync uses to set rows-per-page to the loaded
            // count.
            builder.AddComponentReferenceCapture(215, table => _table = (MudTable<Session>)table);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<MudPaper>(216);
            builder.AddComponentParameter(217, "Elevation", 0);
            builder.AddComponentParameter(218, "Square", true);
            builder.AddComponentParameter(219, "Class", "px-0");
            builder.AddAttribute(220, "ChildContent", (RenderFragment)RenderFiltersPanel);
            builder.CloseComponent();
        }
        builder.CloseElement();
    }

    /// <summary>
    /// Uses sequence through sequence+3. It is called with 7 and 60, which stay clear of the frames
    /// starting at 11 and 64.
    /// </summary>
    private void RenderFilterSessionButtons(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenComponent<FilterSessionButtons>(sequence);
        builder.AddComponentParameter(sequence + 1, "ResetDateRange", EventCallback.Factory.Create(this, ResetDateRange));
        builder.AddComponentParameter(sequence + 2, "Search", EventCallback.Factory.Create(this, SearchByFilterAsync));
        builder.AddComponentParameter(sequence + 3, "Filter", filter);
        builder.CloseComponent();
    }

    /// <summary>
    /// The icon is always shown. The localized label is added only outside mobile and tablet
    /// layouts.
    /// </summary>
    private void RenderRemoveFiltersContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudIcon>(19);
        builder.AddComponentParameter(20, "Icon", RemoveFiltersIcon);
        builder.CloseComponent();

        if (!ScreenType.IsMobileTabletLayout())
        {
            builder.OpenComponent<MudText>(21);
            builder.AddComponentParameter(22, "Class", "ml-2");
            builder.AddAttribute(23, "ChildContent", (RenderFragment)(text => text.AddContent(24, Loc["removefilters"].Value)));
            builder.CloseComponent();
        }
    }

    private void RenderFiltersButtonContent(RenderTreeBuilder builder)
    {
        if (!ScreenType.IsMobileTabletLayout())
        {
            builder.OpenComponent<MudText>(40);
            builder.AddComponentParameter(41, "Class", "mr-2");
            builder.AddAttribute(42, "ChildContent", (RenderFragment)(text => text.AddContent(43, Loc["filters"].Value)));
            builder.CloseComponent();
        }

        builder.OpenComponent<MudIcon>(44);
        builder.AddComponentParameter(45, "Icon", FilterIcon);
        builder.CloseComponent();
    }

    private void RenderExportButtonContent(RenderTreeBuilder builder)
    {
        if (!ScreenType.IsMobileTabletLayout())
        {
            builder.OpenComponent<MudText>(54);
            builder.AddComponentParameter(55, "Class", "mr-2");
            builder.AddAttribute(56, "ChildContent", (RenderFragment)(text => text.AddContent(57, Loc["export"].Value)));
            builder.CloseComponent();
        }

        builder.OpenComponent<MudIcon>(58);
        builder.AddComponentParameter(59, "Icon", ExportIcon);
        builder.CloseComponent();
    }

    /// <summary>
    /// Five plain titled columns, then a sortable start-date column bound to the same toggle as the
    /// sort header, then an untitled column over the expand arrows.
    /// </summary>
    private void RenderHeaderContent(RenderTreeBuilder builder)
    {
        RenderHeaderCell(builder, 76, "id");
        RenderHeaderCell(builder, 80, "type");
        RenderHeaderCell(builder, 84, "direction");
        RenderHeaderCell(builder, 88, "energyUsed");
        RenderHeaderCell(builder, 92, "duration");

        builder.OpenComponent<MudTh>(96);
        builder.AddAttribute(97, "ChildContent", (RenderFragment)(cell =>
        {
            cell.OpenComponent<MyHeader>(98);
            cell.AddComponentParameter(99, "Title", Loc["common.startDate"].Value);
            cell.AddComponentParameter(100, "Disabled", IsLoading);
            cell.AddComponentParameter(101, "SortAction", EventCallback.Factory.Create(this, () => SortByStartDate(true)));
            cell.AddComponentParameter(102, "Value", (bool?)_isStartDateAscOrder);
            cell.AddComponentParameter(103, "Sortable", true);
            cell.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudTh>(105);
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses sequence through sequence+2. Callers space the bases four apart (76, 80 and so on).
    /// </summary>
    private void RenderHeaderCell(RenderTreeBuilder builder, int sequence, string titleKey)
    {
        builder.OpenComponent<MudTh>(sequence);
        builder.AddAttribute(sequence + 1, "ChildContent", (RenderFragment)(cell => cell.AddContent(sequence + 2, Loc[titleKey].Value)));
        builder.CloseComponent();
    }

    /// <summary>
    /// The session row has the same column order as the header. The direction cell shows a fixed "
    /// - ", while each phase row shows its own localized direction.
    /// </summary>
    private RenderFragment RenderRow(Session session) => builder =>
    {
        RenderCell(builder, 107, "id", session.Id);
        RenderCell(builder, 112, "type", session.Type);
        RenderCell(builder, 117, "direction", " - ");
        RenderCell(builder, 122, "energyUsed", session.EnergyUsed);
        RenderCell(builder, 127, "duration", session.DurationStr);

        builder.OpenComponent<MudTd>(132);
        builder.AddComponentParameter(133, "DataLabel", Loc["common.startDate"].Value);
        builder.AddAttribute(134, "ChildContent", (RenderFragment)(cell =>
        {
            cell.OpenComponent<DateTimeWithTimeZone>(135);
            // The Unix-second start is turned into a UTC DateTime and shown by
            // DateTimeWithTimeZone in the device TimeZone. A missing start is passed as null.
            cell.AddComponentParameter(136, "InitialDateTimeUtc",
                session.StartDate.HasValue ? DateTimeOffset.FromUnixTimeSeconds(session.StartDate.Value).DateTime : (DateTime?)null);
            cell.AddComponentParameter(137, "TimeZone", TimeZone);
            cell.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudTd>(139);
        builder.AddAttribute(140, "ChildContent", (RenderFragment)(cell =>
        {
            // The expanded and collapsed buttons use different sequence numbers and differ only in
            // the rotation style. Both toggle the same session.
            if (session.ShowChild)
            {
                cell.OpenComponent<MudIconButton>(141);
                cell.AddComponentParameter(142, "Icon", _arrowIcon);
                cell.AddComponentParameter(143, "Class", "arrow");
                cell.AddComponentParameter(144, "Ripple", false);
                cell.AddComponentParameter(145, "Style", "transform: rotate(180deg); margin-left: -5px;");
                cell.AddComponentParameter(146, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleChild(session)));
                cell.CloseComponent();
                return;
            }

            cell.OpenComponent<MudIconButton>(147);
            cell.AddComponentParameter(148, "Icon", _arrowIcon);
            cell.AddComponentParameter(149, "Class", "arrow");
            cell.AddComponentParameter(150, "Ripple", false);
            cell.AddComponentParameter(151, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleChild(session)));
            cell.CloseComponent();
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Uses sequence through sequence+3. Callers space the bases five apart (107, 112 and so on).
    /// </summary>
    private void RenderCell(RenderTreeBuilder builder, int sequence, string labelKey, object? content)
    {
        builder.OpenComponent<MudTd>(sequence);
        builder.AddComponentParameter(sequence + 1, "DataLabel", Loc[labelKey].Value);
        builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(cell => cell.AddContent(sequence + 3, content)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Child rows are emitted only for an expanded session that has at least one phase. Every phase
    /// row reuses the same sequence numbers inside the loop.
    /// </summary>
    private RenderFragment RenderPhaseRows(Session session) => builder =>
    {
        if (session.Phases != null && session.Phases.Any() && session.ShowChild)
        {
            foreach (var phase in session.Phases)
            {
                builder.OpenComponent<MudTr>(153);
                builder.AddComponentParameter(154, "Class", "child-row");
                builder.AddAttribute(155, "ChildContent", (RenderFragment)(row => RenderPhaseCells(row, session, phase)));
                builder.CloseComponent();
            }
        }
    };

    /// <summary>
    /// The cell order mirrors the header. The type comes from the parent session, and the trailing
    /// empty cell lines up with the arrow column.
    /// </summary>
    private void RenderPhaseCells(RenderTreeBuilder builder, Session session, Phase phase)
    {
        RenderPhaseCell(builder, 156, "id", cell => cell.AddContent(160, phase.Id));
        RenderPhaseCell(builder, 162, "type", cell => cell.AddContent(166, session.Type));
        RenderPhaseCell(builder, 168, "direction", cell => cell.AddContent(172, Loc[phase.Direction].Value));
        RenderPhaseCell(builder, 174, "energyUsed", cell => cell.AddContent(178, phase.EnergyStr));
        RenderPhaseCell(builder, 180, "duration", cell => cell.AddContent(184, phase.DurationStr));
        RenderPhaseCell(builder, 186, "common.startDate", cell =>
        {
            cell.OpenComponent<MudText>(190);
            cell.AddComponentParameter(191, "Typo", Typo.body2);
            cell.AddAttribute(192, "ChildContent", (RenderFragment)(text => text.AddContent(193, phase.StartDateStr)));
            cell.CloseComponent();

            cell.OpenComponent<MudText>(195);
            cell.AddComponentParameter(196, "Typo", Typo.body2);
            cell.AddAttribute(197, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(198, phase.StartTime);
                text.AddContent(199, " ");
                // Shows the TimeZone's UTC offset after the formatted start time, because the
                // phase strings were already converted to that zone in LoadDataAsync.
                text.AddContent(200, TimeZone.GetUtcOffset());
            }));
            cell.CloseComponent();
        });

        builder.OpenComponent<MudTd>(202);
        builder.AddComponentParameter(203, "Class", "child-row");
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses sequence through sequence+3. The caller's content fragment has its own frame, so its
    /// inner numbers (160, 166 and so on) only need to be unique within it.
    /// </summary>
    private void RenderPhaseCell(RenderTreeBuilder builder, int sequence, string labelKey, RenderFragment content)
    {
        builder.OpenComponent<MudTd>(sequence);
        builder.AddComponentParameter(sequence + 1, "Class", "child-row");
        builder.AddComponentParameter(sequence + 2, "DataLabel", Loc[labelKey].Value);
        builder.AddAttribute(sequence + 3, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// Shown only when more pages exist and the grid is visible. It is disabled while a load is
    /// running, so one token can't be requested twice.
    /// </summary>
    private void RenderLoadMore(RenderTreeBuilder builder)
    {
        if (!_filtersOpen && _loadMore)
        {
            builder.OpenComponent<MudButton>(205);
            builder.AddComponentParameter(206, "Class", "align-self-center height-47 mt-4 mb-4");
            builder.AddComponentParameter(207, "Color", Color.Primary);
            builder.AddComponentParameter(208, "Variant", Variant.Outlined);
            builder.AddComponentParameter(209, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LoadMoreAsync));
            builder.AddComponentParameter(210, "Disabled", IsLoading);
            builder.AddAttribute(211, "ChildContent", (RenderFragment)(content => content.AddContent(212, Loc["loadMore"].Value)));
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// The panel edits `filter` and `_dateRange` directly. Cancel rolls them back from the
    /// snapshot, and Apply runs the search.
    /// </summary>
    private void RenderFiltersPanel(RenderTreeBuilder builder)
    {
        builder.OpenElement(221, "div");
        builder.AddAttribute(222, "class", "d-flex flex-column gap-4 filter-session pb-5");
        builder.AddAttribute(223, CssScope);

        builder.OpenComponent<MudText>(224);
        builder.AddComponentParameter(225, "Typo", Typo.h5);
        builder.AddComponentParameter(226, "Style", "color:" + MainLayout.ThemeManager.Theme.PaletteLight.GrayLight);
        builder.AddAttribute(227, "ChildContent", (RenderFragment)(text => text.AddContent(228, Loc["sessionFiltersSubTitle"].Value)));
        builder.CloseComponent();

        builder.OpenElement(230, "div");
        builder.AddAttribute(231, CssScope);
        builder.OpenComponent<MudText>(232);
        builder.AddComponentParameter(233, "Typo", Typo.h5);
        builder.AddComponentParameter(234, "Style", "color: " + Colors.Gray.Darken1);
        builder.AddAttribute(235, "ChildContent", (RenderFragment)(text => text.AddContent(236, Loc["startDateEndDate"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<MudDateRangePicker>(238);
        // Mobile and tablet show one month starting at the current one. Desktop shows two months
        // starting at the previous one, so the current month is the right-hand one.
        builder.AddComponentParameter(239, "DisplayMonths", ScreenType.IsMobileTabletLayout() ? 1 : 2);
        builder.AddComponentParameter(240, "StartMonth", (DateTime?)(ScreenType.IsMobileTabletLayout() ? DateTime.Now : DateTime.Today.AddMonths(-1)));
        // Days after today can't be picked.
        builder.AddComponentParameter(241, "MaxDate", (DateTime?)DateTime.Today);
        // Whenever the picker closes, ApplyDateFilter copies the range into `filter`.
        builder.AddComponentParameter(242, "PickerClosed", EventCallback.Factory.Create(this, ApplyDateFilter));
        builder.AddComponentParameter(243, "Class", "mt-0 max-width-375");
        builder.AddComponentParameter(244, "DateFormat", "ddd dd/MM/yyyy");
        builder.AddComponentParameter(245, "TitleDateFormat", "MMM, dd");
        builder.AddComponentParameter(246, "PickerVariant", PickerVariant.Dialog);
        builder.AddComponentParameter(247, "Variant", Variant.Outlined);
        builder.AddComponentParameter(248, "DateRange", _dateRange);
        // The picker may hand back a new DateRange instance, which replaces `_dateRange`.
        // ResetDateRange and ResetFilters then work on that new object.
        builder.AddComponentParameter(249, "DateRangeChanged", EventCallback.Factory.Create<DateRange>(this, value => _dateRange = value));
        // Replaces the picker's action row with Clear, Cancel and OK buttons. Clear goes through
        // ResetDateRange, so the picker's range and display both reset.
        builder.AddAttribute(250, "PickerActions", (RenderFragment<MudPicker<DateTime?>>)(picker => actions =>
        {
            actions.OpenComponent<MudButton>(251);
            actions.AddComponentParameter(252, "Class", "mr-auto align-self-start");
            actions.AddComponentParameter(253, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetDateRange));
            actions.AddAttribute(254, "ChildContent", (RenderFragment)(content => content.AddContent(255, Loc["clear"].Value)));
            actions.CloseComponent();

            actions.OpenComponent<MudButton>(257);
            // Passing false closes the picker without submitting the selection. The OK button
            // passes true, which submits it.
            actions.AddComponentParameter(258, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _dateRangePicker.CloseAsync(false)));
            actions.AddAttribute(259, "ChildContent", (RenderFragment)(content => content.AddContent(260, Loc["cancel"].Value)));
            actions.CloseComponent();

            actions.OpenComponent<MudButton>(262);
            actions.AddComponentParameter(263, "Color", Color.Primary);
            actions.AddComponentParameter(264, "Variant", Variant.Outlined);
            actions.AddComponentParameter(265, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _dateRangePicker.CloseAsync(true)));
            actions.AddAttribute(266, "ChildContent", (RenderFragment)(content => content.AddContent(267, Loc["common.ok"].Value)));
            actions.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(268, picker => _dateRangePicker = (MudDateRangePicker)picker);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(270, "div");
        builder.AddAttribute(271, "class", "d-inline-flex flex-row flex-wrap gap-1");
        builder.AddAttribute(272, CssScope);
        builder.OpenElement(273, "div");
        builder.AddAttribute(274, "class", "d-flex flex-column gap-1 mr-4");
        builder.AddAttribute(275, CssScope);
        builder.OpenComponent<MudText>(276);
        builder.AddComponentParameter(277, "Typo", Typo.h5);
        builder.AddComponentParameter(278, "Style", "color:" + Colors.Gray.Default);
        builder.AddAttribute(279, "ChildContent", (RenderFragment)(text => text.AddContent(280, Loc["type"].Value)));
        builder.CloseComponent();
        builder.OpenElement(282, "div");
        builder.AddAttribute(283, "class", "flex-row");
        builder.AddAttribute(284, CssScope);
        builder.OpenComponent<MudSelect<TransactionType?>>(285);
        builder.AddComponentParameter(286, "Class", "height-47 width-250");
        builder.AddComponentParameter(287, "Variant", Variant.Outlined);
        builder.AddComponentParameter(288, "AnchorOrigin", Origin.BottomCenter);
        builder.AddComponentParameter(289, "Clearable", true);
        builder.AddComponentParameter(290, "Value", filter.Type);
        builder.AddComponentParameter(291, "ValueChanged", EventCallback.Factory.Create<TransactionType?>(this, value => filter.Type = value));
        builder.AddAttribute(292, "ChildContent", (RenderFragment)(items =>
        {
            // Every TransactionType except Unknown is offered, each labelled through the localizer
            // by its enum name.
            foreach (var type in Enum.GetValues<TransactionType>())
            {
                if (type == TransactionType.Unknown)
                    continue;

                items.OpenComponent<MudSelectItem<TransactionType?>>(293);
                items.AddComponentParameter(294, "Value", (TransactionType?)type);
                items.AddAttribute(295, "ChildContent", (RenderFragment)(item => item.AddContent(296, Loc[type.ToString()].Value)));
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(298, "div");
        builder.AddAttribute(299, "class", "d-inline-flex flex-row flex-wrap gap-1");
        builder.AddAttribute(300, CssScope);
        builder.OpenElement(301, "div");
        builder.AddAttribute(302, "class", "d-flex flex-column gap-1 mr-4");
        builder.AddAttribute(303, CssScope);
        builder.OpenComponent<MudText>(304);
        builder.AddComponentParameter(305, "Typo", Typo.h5);
        builder.AddComponentParameter(306, "Style", "color:" + Colors.Gray.Default);
        builder.AddAttribute(307, "ChildContent", (RenderFragment)(text => text.AddContent(308, Loc["direction"].Value)));
        builder.CloseComponent();
        builder.OpenElement(310, "div");
        builder.AddAttribute(311, "class", "flex-row");
        builder.AddAttribute(312, CssScope);
        builder.OpenComponent<MudSelect<EvChargingState?>>(313);
        builder.AddComponentParameter(314, "Class", "height-47 width-250");
        builder.AddComponentParameter(315, "Variant", Variant.Outlined);
        builder.AddComponentParameter(316, "AnchorOrigin", Origin.BottomCenter);
        builder.AddComponentParameter(317, "Clearable", true);
        builder.AddComponentParameter(318, "Value", filter.Direction);
        builder.AddComponentParameter(319, "ValueChanged", EventCallback.Factory.Create<EvChargingState?>(this, value => filter.Direction = value));
        builder.AddAttribute(320, "ChildContent", (RenderFragment)(items =>
        {
            // Only the states listed in DeviceExtensions.ChargingAndDischarging are offered as
            // directions, each labelled through the localizer by its enum name.
            foreach (var state in DeviceExtensions.ChargingAndDischarging)
            {
                items.OpenComponent<MudSelectItem<EvChargingState?>>(321);
                items.AddComponentParameter(322, "Value", (EvChargingState?)state);
                items.AddAttribute(323, "ChildContent", (RenderFragment)(item => item.AddContent(324, Loc[state.ToString()].Value)));
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(326, "div");
        builder.AddAttribute(327, "Class", "d-flex d-inline-flex flex-row px-0 pt-5 width-100");
        builder.AddAttribute(328, "style", "border-top: 1px solid #E0E0E0; justify-content: flex-end;");
        builder.AddAttribute(329, CssScope);

        builder.OpenComponent<MudButton>(330);
        builder.AddComponentParameter(331, "Color", Color.Secondary);
        builder.AddComponentParameter(332, "Variant", Variant.Outlined);
        // Rolls back to the snapshot and closes the panel without reloading.
        builder.AddComponentParameter(333, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
        builder.AddAttribute(334, "ChildContent", (RenderFragment)(content => content.AddContent(335, Loc["cancel"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(337);
        builder.AddComponentParameter(338, "Color", Color.Primary);
        builder.AddComponentParameter(339, "Variant", Variant.Filled);
        // Apply stays disabled until the date range has both ends, as CanSearch requires.
        builder.AddComponentParameter(340, "Disabled", !CanSearch);
        builder.AddComponentParameter(341, "Class", "ml-12");
        builder.AddComponentParameter(342, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SearchByFilterAsync));
        builder.AddAttribute(343, "ChildContent", (RenderFragment)(content => content.AddContent(344, Loc["apply"].Value)));
        builder.CloseComponent();

        builder.CloseElement();
    }

    #endregion Rendering
}
