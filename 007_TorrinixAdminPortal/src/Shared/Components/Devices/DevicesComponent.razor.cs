/*
 * Shows the signed-in user's devices either in a grid or on a map, narrowed by a shared
 * DeviceFilter. On start it loads the city list, restores a cached filter, fetches the user's
 * groups and restores the last selected group from browser storage. It then saves that group id
 * and refreshes the active grid. The filter panel snapshots the filter when it opens; cancelling
 * restores the snapshot, while closing caches the filter for five minutes and normalizes the zip
 * code. Column visibility is kept in a name-to-hidden map and saved per user in browser storage.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using MudBlazor;
using System.Net.Http.Json;
using System.Text.Json;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Shared.Components.Devices
{
    [Authorize]
    [Layout(typeof(MainLayout))]
    public partial class DevicesComponent : SelmelixComponent
    {
        private string[] cities = [];

        private Guid currentUserID = Guid.Empty;
        /// <summary>
        /// Maps each DeviceListColumnsName name to true when that column is hidden; both column
        /// methods rebuild an entry for every enum value.
        /// </summary>
        private Dictionary<string, bool> deviceListColumnHidden = [];
        private Models.Filters.DeviceFilter filter = new();
        private DevicesFilter filterComponent = new();
        private bool filtersOpen;

        /// <summary>
        /// Copy of the filter taken when the panel opens, so ResetFilters and CancelFilters can
        /// bring back the state from before editing.
        /// </summary>
        private Models.Filters.DeviceFilter filterStateCopy = new();
        private DevicesGrid gridDesktopTablet = new();
        private DevicesGridMobile gridMobile = new();
        private string groupPlaceholder = "Loading...";
        private IEnumerable<Models.Group> groups = Enumerable.Empty<Models.Group>();
        private Models.Group? groupSelected;

        private bool listView = true;
        private GoogleMapComponent? mapComponent;
        private bool mobileSearchStart;
        [Inject] protected IDeviceService DeviceService { get; set; } = default!;
        [Inject] Services.Group.IGroupService GroupService { get; set; } = default!;
        [Inject] private HttpClient Http { get; set; } = default!;

        private IEnumerable<string> ColumnSelected { get; set; } = Enumerable.Empty<string>();

        private string CurrentUri => NavManager.ToBaseRelativePath(NavManager.Uri);

        /// <summary>
        /// Evaluated on each access: the mobile grid when ScreenType reports a mobile layout,
        /// otherwise the desktop/tablet grid.
        /// </summary>
        public DevicesListBase? GetDeviceListComponent => ScreenType.IsMobileLayout() ? gridMobile : gridDesktopTablet;

        /// <summary>
        /// The active grid reruns its current search even in map view; the map is reloaded only
        /// when map view is on and the map reference is set.
        /// </summary>
        public async Task RefreshSearchAsync(bool showInfo = false)
        {
            if (GetDeviceListComponent != null)
            {
                await GetDeviceListComponent.RefreshSearchAsync(showInfo);
                GetDeviceListComponent.Refresh();
            }

            if (!listView)
            {
                if (mapComponent != null)
                {
                    await mapComponent.ReloadFilter(filter);
                }
            }
        }

        /// <summary>
        /// Unlike RefreshSearchAsync, this hands the current filter to the grid. An open panel is
        /// closed only after the search, so the zip code is uppercased after it was used.
        /// </summary>
        public async Task SearchByFilterAsync()
        {
            if (GetDeviceListComponent != null)
            {
                await GetDeviceListComponent.SearchAsync(filter);
                GetDeviceListComponent.Refresh();
            }

            if (!listView)
            {
                if (mapComponent != null)
                {
                    await mapComponent.ReloadFilter(filter);
                }
            }

            if (filtersOpen)
            {
                ToggleFilters();
            }
        }

        protected override async Task OnInitializedAsync()
        {
            LoadingStateStore.SetLoadingState(true);
            cities = await Http.GetFromJsonAsync<string[]>("files/cities.json");
            filter = DataStoreService.GetValue<DeviceFilter>(CurrentUri + "/deviceFilter") ?? new DeviceFilter();

            groups = await GroupService.GetMyGroupsAsync();

            if (groups.Any())
            {
                // OrderBy on !IsDefault puts default groups first, because false sorts before
                // true. For example, non-default "A" and default "B" become B, A.
                groups = groups.OrderBy(x => !x.IsDefault).ThenBy(g => g.Name);

                var groupId = await ReadFromBrowserStorageAsync(CurrentUri + "/groupId");

                // The stored id is compared with each Guid string case-insensitively. A missing or
                // stale id falls back to the first group, which is a default one if any exists.
                if (string.IsNullOrEmpty(groupId) || !groups.Any(x => string.Equals(groupId, x.Id.ToString(), StringComparison.InvariantCultureIgnoreCase)))
                {
                    groupSelected = groups.First();
                }
                else
                {
                    groupSelected = groups.FirstOrDefault(x => string.Equals(groupId, x.Id.ToString(), StringComparison.InvariantCultureIgnoreCase));
                }
            }
            else
            {
                // With no groups, the placeholder becomes localized text instead of the hard-coded
                // string.
                groupPlaceholder = Loc["common.loadingDots"];
            }

            currentUserID = UserService.GetMyId();
            StateHasChanged();

            // Rereads the cached filter just before devices load; a new empty filter is used when
            // nothing is cached.
            filter = DataStoreService.GetValue<DeviceFilter>(CurrentUri + "/deviceFilter") ?? new DeviceFilter();
            await LoadGroupDeviceAsync();

            // Event details are fetched in the background and not awaited, only while the event
            // dictionary is still empty, so initialization continues at once.
            if (AppStorage.EventDictionary.Count == 0)
            {
                Task.Run(async () => await DeviceService.GetEventsTechCodeDetailsAsync());
            }

            LoadingStateStore.SetLoadingState(false);
        }

        private void ApplyDateFilter(DateRange dateRange)
        {
            filter.LastUpdateStart = dateRange.Start;
            filter.LastUpdateEnd = dateRange.End.EndOfDay();
        }

        private void ClearFilters()
        {
            filter = new DeviceFilter();
        }

        private void ClearSelection()
        {
            filter.City = null;
        }

        private async Task<IEnumerable<string>> GetDeviceColumnPreferenceAsync(Guid userId)
        {
            var columnsStore = await ReadFromBrowserStorageAsync($"{CurrentUri}/columnsPerference/{userId}");

            // Uses the stored JSON list of column names. All enum names are used when nothing is
            // stored or the JSON deserializes to null.
            ColumnSelected = columnsStore != null ? JsonSerializer.Deserialize<IEnumerable<string>>(columnsStore) ??
                Enum.GetNames(typeof(DeviceListColumnsName)) : Enum.GetNames(typeof(DeviceListColumnsName));

            foreach (DeviceListColumnsName columnName in Enum.GetValues(typeof(DeviceListColumnsName)))
            {
                deviceListColumnHidden[columnName.ToString()] = !ColumnSelected.Contains(columnName.ToString());
            }

            // Returns the names of the visible columns, those whose hidden flag is false.
            return deviceListColumnHidden.Where(c => !c.Value).Select(c => c.Key);
        }

        private string GetMultiSelectedColumn(List<string> selectedColumnStr)
        {
            var selectedColumns = selectedColumnStr;
            foreach (DeviceListColumnsName columnName in Enum.GetValues(typeof(DeviceListColumnsName)))
            {
                deviceListColumnHidden[columnName.ToString()] = !selectedColumns.Contains(columnName.ToString());
            }

            // Saves only when the user id is known and at least one column is chosen. An empty
            // choice hides every column but is not stored, and the save is not awaited.
            if (currentUserID != Guid.Empty && selectedColumnStr.Any())
            {
                SaveToBrowserStorageAsync($"{CurrentUri}/columnsPerference/{currentUserID}", JsonSerializer.Serialize(selectedColumns));
            }

            // The multiselect shows this localized label rather than the list of selected names.
            return Loc["ColumnOptions"];
        }

        private async Task LoadGroupDeviceAsync()
        {
            if (groupSelected != null)
            {
                // Saves the group before refreshing, so the next visit to this page restores the
                // same group.
                await SaveToBrowserStorageAsync(CurrentUri + "/groupId", groupSelected.Id.ToString());
            }

            await RefreshSearchAsync();
        }

        private void OnClearStatus()
        {
            filter.Status = null;
            filter.SubStatus = null;
        }

        /// <summary>
        /// Ignores the flag and reloads the column preference for the current user.
        /// </summary>
        private async Task OnLoadingDoneAsync(bool isLoadingDone)
        {
            ColumnSelected = await GetDeviceColumnPreferenceAsync(currentUserID);
        }

        private void RemoveFilters()
        {
            // The filter is replaced, the date picker is cleared and the search starts without
            // being awaited.
            ClearFilters();
            ResetDateRange();
            SearchByFilterAsync();
        }

        private void ResetDateRange()
        {
            filterComponent.DateRangePicker.ClearAsync(true);
        }

        private void ResetFilters()
        {
            filter = (DeviceFilter)filterStateCopy.Clone();
        }

        private void CancelFilters()
        {
            ResetFilters();
            ToggleFilters();
        }

        private void ToggleFilters()
        {
            filtersOpen = !filtersOpen;

            if (filtersOpen)
            {
                // The snapshot is taken before SerialNumber is cleared, so cancelling brings the
                // serial number back.
                filterStateCopy = (DeviceFilter)filter.Clone();
                filter.SerialNumber = null;
            }
            else
            {
                // Caches the filter under this page's key for five minutes; the factory returns
                // the current filter instance.
                DataStoreService.GetOrUpdate(CurrentUri + "/deviceFilter", () => filter, TimeSpan.FromMinutes(5));

                // An empty zip code becomes null. Any other value is uppercased, for example
                // "ab12" becomes "AB12".
                if (string.IsNullOrEmpty(filter.ZipCode))
                {
                    filter.ZipCode = null;
                    return;
                }

                filter.ZipCode = filter.ZipCode.ToUpper();
            }
        }

        private void ToggleListView()
        {
            listView = !listView;
        }

        private void ToggleSearch() => mobileSearchStart = !mobileSearchStart;
    }
}
