/*
 * Shows a device's event history one page at a time, using continuation tokens, and lets the user
 * filter, sort, refresh and export the loaded page to Excel. OnInitializedAsync parses the device
 * id, restores the saved page size and reads the culture. The first render then loads the shared
 * alarm-code dictionary, subscribes to role changes and, for device admins only, loads the first
 * page. Every reload goes through LoadData, which records each requested token on _tokenStack so
 * that Previous can step back. Opening the filter panel snapshots the filter so that Cancel can
 * restore it.
 */
using System.Text.Json;
using AutoMapper;
using AutoMapper.Configuration.Annotations;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Catalog;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Graph.Responses;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;
using Torrinix.AdminPortal.Services.Event.Models;

namespace Torrinix.AdminPortal.Shared.Components;

using EventFilter = Torrinix.AdminPortal.Models.Filters.EventFilter;

public sealed partial class DeviceEvents : SelmelixComponent, IDisposable
{
	/// <summary>
	/// Alarm details keyed by event code, used by UpdateAlarmCodeAsync to fill each event's
	/// descriptions and severity.
	/// </summary>
	private Dictionary<string, AlarmInformation> alarmInfos = new Dictionary<string, AlarmInformation>();

	private MudDateRangePicker dateRangePicker;
	private DateRange dateRange = new DateRange();

	private Guid deviceID = Guid.Empty;

	private IEnumerable<DeviceEvent> events = Enumerable.Empty<DeviceEvent>();
	private MyDataGrid<DeviceEvent> eventsGrid = new MyDataGrid<DeviceEvent>();

	private EventFilter filter = new EventFilter();

	private bool _filtersOpen;
	private EventFilter _filterState = new EventFilter();
	private string _nextToken;

	private bool _nextDisabled = true;
	private bool _previousDisabled = true;

	private int _rowsPerPage = 10;
	/// <summary>
	/// Holds the token of every page loaded so far, with the current page on top; a null token
	/// stands for the first page.
	/// </summary>
	private Stack<string> _tokenStack = new Stack<string>();

	private bool disposed;
	
	/// <summary>
	/// True once any of start date, type or source has a value, or Codes is non-null.
	/// </summary>
	private bool CanSearch => (filter.StartDate.HasValue || filter.Type.HasValue || filter.Source.HasValue || filter.Codes != null);

	[Parameter] public string Style { get; set; } = string.Empty;

	[Parameter] public string TimeZone { get; set; } = "America/Toronto";

	[Parameter] public string Id { get; set; }

	private bool IsDeviceAdmin => DeviceUserRoleStore.GetDeviceUserRole(Id).IsAdmin();

	[Inject] public NavigationManager NavigationManager { get; set; }
	[Inject] public IUserRoleStore DeviceUserRoleStore { get; set; }

	private bool IsLoading { get; set; }

	[Inject] private IDeviceService DeviceService { get; set; }
	[Inject] private IEventsCatalogService EventsCatalogService { get; set; }
	[Inject] private ExcelEventsService ExcelEventsService { get; set; }
	[Inject] private IMapper Mapper { get; set; }

	private string culture = string.Empty;

	/// <summary>
	/// Reloads from the first page whenever the user's device role changes.
	/// </summary>
	private Action OnDeviceUserRoleChangedHandler => async () =>
	{
		await InitialDataAsync();
	};

	public void Dispose()
	{
		// Guard so a repeated Dispose does nothing.
		if (disposed)
		{
			return;
		}

		DeviceUserRoleStore.OnDeviceUserRoleChanged -= OnDeviceUserRoleChangedHandler;
		disposed = true;
	}

	public async Task ExportExcelAsync()
	{
		// Exports only the events of the page currently loaded, and nothing when that page is
		// empty.
		if (events.Any())
		{
			ExcelEventsService.TimeZone = TimeZone;
			ExcelEventsService.Data = events.ToList();
			var fileStream = ExcelEventsService.CreateExcelFile();
			var fr = "Events_History_" + DateTime.Now.ToString("d-MM-yyyy") + ".xlsx";
			await JsRuntime.InvokeVoidAsync("downloadFileFromStream", fr, fileStream);
		}
	}

	public async Task LoadData(String token)
    {
        events = new List<DeviceEvent>();

        // The loading flag is raised only for pages reached by a token, not for a first-page load.
        if (!string.IsNullOrEmpty(token))
        {
            IsLoading = true;
        }

        try
        {
            // Pushing before the query keeps the stack in step with the page shown; for example,
            // first page pushes null (count 1, Previous disabled), Next pushes token A (count 2,
            // Previous enabled).
            _tokenStack.Push(token);
            filter.Token = token;
            filter.RowsPerPage = _rowsPerPage;
            var page = await DeviceService.GetPagedEventsAsync(deviceID, filter, alarmInfos);
            events = Mapper.Map<IEnumerable<IEventData>, IEnumerable<DeviceEvent>>(page.Results);
            // An empty continuation token means there is no further page, so Next is disabled and
            // no next token is kept.
            _nextDisabled = string.IsNullOrEmpty(page.ContinuationToken);
            _nextToken = _nextDisabled ? null : page.ContinuationToken;
            _previousDisabled = _tokenStack.Count == 1;
            UpdateAlarmCodeAsync();
        }
        catch (Exception e)
        {
            events = new List<DeviceEvent>();
            EventbusService.Publish<ErrorEvent>(new ErrorEvent { Ex = e, DisplaySnack = true });
        }
        finally
        {
            // Runs on success and failure alike so the grid's page size matches the one requested.
            if (eventsGrid?.RowsPerPage != filter.RowsPerPage)
            {
                eventsGrid?.SetRowsPerPageAsync(filter.RowsPerPage);
            }
        }

        await InvokeAsync(() =>
        {
            IsLoading = false;
            StateHasChanged();
        });
    }

	protected override async Task OnAfterRenderAsync(bool firstRender)
	{
		// Setup happens after the first render only, so repeated renders don't resubscribe or
		// reload.
		if (firstRender)
		{
			LoadingStateStore.SetLoadingState(true);
			await GetEventsTechCodeDetails();
			DeviceUserRoleStore.OnDeviceUserRoleChanged += OnDeviceUserRoleChangedHandler;
			// Non-admins get no data load; only the loading state is cleared.
			if (IsDeviceAdmin)
			{
				await InitialDataAsync();
			}
			else
			{
				LoadingStateStore.SetLoadingState(false);
			}
		}
	}

	private async Task InitialDataAsync()
	{
		ResetTokens();
		await LoadNextPage();
		StateHasChanged();
		LoadingStateStore.SetLoadingState(false);
	}

	protected override async Task OnInitializedAsync()
	{
		// A non-GUID Id sends the user back to the device list with an error.
		if (!Guid.TryParse(Id, out deviceID))
		{
			NavigationManager.NavigateTo("/devices", forceLoad: false, replace: false);
			Snackbar.Add((MarkupString)Loc["error.badDeviceId"].ToString(), Severity.Error);
			return;
		}

		var rowPerPage = await ReadFromBrowserStorageAsync("torrinix.eventsRowPerPage");
		// Falls back to 10 rows when nothing is stored or the stored value is not an integer.
		_rowsPerPage = !string.IsNullOrEmpty(rowPerPage) && int.TryParse(rowPerPage, out var rows)
			? rows
			: 10;

		var storedCulture = await JsRuntime.InvokeAsync<string>("blazorCulture.get");
		culture = storedCulture ?? string.Empty;
	}

	private void ApplyDateFilter()
	{
		filter.StartDate = (DateTimeOffset?)dateRange?.Start;
		// The end of the range is passed through EndOfDay before it becomes the filter's end date.
		filter.EndDate = (DateTimeOffset?)dateRange?.End.EndOfDay();
	}

	private void Cancel()
	{
		ResetFilters();
		ToggleFilters();
	}

	private void ClearFilters()
	{
		filter = new EventFilter();
	}

	private async Task GetEventsTechCodeDetails()
	{
		// Fetches the technical code details only when the shared dictionary is empty, then keeps
		// a reference to that dictionary.
		if (AppStorage.EventDictionary.Count == 0)
		{
			await DeviceService.GetEventsTechCodeDetailsAsync();
		}

		alarmInfos = AppStorage.EventDictionary;
	}

	private async Task LoadNextPage()
	{
		await LoadData(_nextToken);
	}

	private async Task LoadPreviousPage()
	{
		// The first pop discards the current page's token and the second yields the previous
		// page's; LoadData pushes it back. From a stack of [null, A], this reloads the first page
		// with count 1.
		_tokenStack.Pop();
		var previousToken = _tokenStack.Pop();
		await LoadData(previousToken);
	}

	private async Task PageChange()
	{
		
		ResetTokens();
		await LoadData(null);
		StateHasChanged();
	}
	private async void RefreshAsync()
	{
		EventbusService.Publish<InfoEvent>(new InfoEvent { Message = "reloading", SendToAppInsights = false });
		// Starts again from the first page rather than reloading the current one.
		ResetTokens();
		await LoadNextPage();
	}

	private void RemoveFilters()
	{
		ClearFilters();
		ResetDateRange();
		SearchByFilter();
	}

	private void ResetDateRange()
	{
		if (dateRange?.Start != null)
		{
			dateRange!.Start = null;
		}

		if (dateRange?.End != null)
		{
			dateRange!.End = null;
		}

		dateRangePicker?.ClearAsync();
	}

	private void ResetFilters()
	{
		// Restores the snapshot taken when the panel was opened and shows its dates in the range
		// picker.
		filter = (EventFilter)_filterState.Clone();

		if (dateRange != null)
		{
			dateRange.Start = filter.StartDate?.DateTime;
			dateRange.End = filter.EndDate?.DateTime;
		}
	}

	private void ResetTokens()
	{
		_tokenStack.Clear();
		_nextToken = null;
	}

	private async Task RowPerPageChanged(IEnumerable<int> values)
	{
		// Only the first selected value is used as the page size; it is also saved to browser
		// storage for later visits.
		_rowsPerPage = values.First();

		await SaveToBrowserStorageAsync("torrinix.eventsRowPerPage", _rowsPerPage.ToString());

		filter.RowsPerPage = _rowsPerPage;
		await eventsGrid.SetRowsPerPageAsync(_rowsPerPage);
		await PageChange();
	}

	private async Task SearchByFilter()
	{
		if (_filtersOpen)
		{
			ToggleFilters();
		}

		ResetTokens();
		await LoadData(null);
	}

	private async Task SortByDate()
	{
		// Flipping the order invalidates the collected tokens, so paging restarts from the first
		// page.
		filter.IsDateDescOrder = !filter.IsDateDescOrder;
		ResetTokens();
		await LoadData(null);
	}

	private void ToggleFilters()
	{
		_filtersOpen = !_filtersOpen;
		if (_filtersOpen)
		{
			// Snapshot taken on open is what Cancel restores through ResetFilters.
			_filterState = (EventFilter)filter.Clone();
		}
	}

	private void UpdateAlarmCodeAsync()
	{
		foreach (var item in events)
		{
			if (alarmInfos.TryGetValue(item.Code, out var info))
			{
				item.Description = info.Description.GetCultureDescription(culture);
				item.FullDescription = info.LongDescription.GetCultureDescription(culture);
				item.Type = info.Severity;
			}
			else
			{
				// Codes not in the dictionary keep their text and get severity M.
				item.Type = SeverityType.M;
			}
		}
	}
}
