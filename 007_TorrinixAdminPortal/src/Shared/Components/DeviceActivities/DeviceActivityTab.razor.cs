/*
 * Hosts a device's activity list with filters, a date range and a create dialog. `DeviceId`
 * arrives as a string and is parsed once into `id`. A bad value sends the user back to the device
 * list. Searches and refreshes are passed to the `DeviceActivityGrid` child, then the grid is
 * re-rendered. A role-change event from the user role store triggers a re-render. It is subscribed
 * after the first render and removed in Dispose, so the create permission shown stays current.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using FluentValidation;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MudBlazor;
using System.Net.Http.Json;

namespace Torrinix.AdminPortal.Shared.Components.DeviceActivities
{
    using Severity = MudBlazor.Severity;
    [Authorize]
    [Layout(typeof(MainLayout))]
    public sealed partial class DeviceActivityTab : SelmelixComponent, IDisposable
    {
        /// <summary>
        /// Makes Dispose idempotent, so the role-change handler is removed at most once.
        /// </summary>
        bool disposed;
        [Inject] public IDeviceService DeviceService { get; set; }
        [Inject] public IUserRoleStore DeviceUserRoleStore { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; }

        public DeviceActivityList DeviceActivityGrid = new();
        [Parameter] public string DeviceId { get; set; } = string.Empty;
        private List<DeviceActivity> Activities = [];
        private DateRange DateRange = new DateRange();
        /// <summary>
        /// Holds the parsed device id. It stays Guid.Empty when `DeviceId` fails to parse.
        /// </summary>
        private Guid id;
        private DeviceActivityFilter filter = new DeviceActivityFilter();

        /// <summary>
        /// Evaluated on each render, so a role change followed by StateHasChanged updates the
        /// create permission.
        /// </summary>
        private bool CanCreate => DeviceUserRoleStore.GetDeviceUserRole(DeviceId).IsReaderContributorOrAdmin();

        /// <summary>
        /// Each access builds a new delegate, but `-=` matches delegates by target and method, so
        /// Dispose still removes the one added on first render.
        /// </summary>
        private Action OnDeviceUserRoleChangedHandler => () => { StateHasChanged(); };

        public async Task RefreshSearch(bool showInfo = false)
        {
            if (DeviceActivityGrid != null)
            {
                await DeviceActivityGrid.RefreshSearch(showInfo);
                DeviceActivityGrid.Refresh();
            }
        }

        public async Task SearchByFilter()
        {
            if (DeviceActivityGrid != null)
            {
                await DeviceActivityGrid.Search(filter);
                DeviceActivityGrid.Refresh();
            }
        }

        /// <summary>
        /// A non-Guid `DeviceId` such as "abc" leaves `id` empty, navigates to "/devices" and shows
        /// a localized error.
        /// </summary>
        protected override void OnInitialized()
        {
            if (!Guid.TryParse(DeviceId, out id))
            {
                NavigationManager.NavigateTo("/devices");
                Snackbar.Add((MarkupString)Loc["error.badDeviceId"].ToString(), Severity.Error);
            }
        }

        private void ClearFilters()
        {
            filter = new DeviceActivityFilter()
            {
            };
        }

        protected override void OnAfterRender(bool firstRender)
        {
            // Subscribing only on the first render keeps repeated renders from adding duplicate
            // handlers.
            if (firstRender)
            {
                DeviceUserRoleStore.OnDeviceUserRoleChanged += OnDeviceUserRoleChangedHandler;
            }
        }

        private async Task OpenCreateDialog()
        {
            var parameters = new DialogParameters();
            // Passes the parsed Guid, not the raw string, to the dialog.
            parameters.Add("DeviceId", id);
            parameters.Add("Action", AppAction.Create);

            var dialog = await DialogService.ShowAsync<CreateOrEditDeviceActivityDialog>(Loc["deviceActivity.create"], parameters, CreateOrEditDialogOption);
            var result = await dialog.Result;
            // A dismissed or cancelled dialog leaves the list as it is. Only a completed create
            // reloads it.
            if (result != null && !result.Canceled)
            {
                await RefreshSearch();
            }
        }

        private void RemoveFilters()
        {
            ClearFilters();
            ResetDateRange();
            SearchByFilter();
        }

        /// <summary>
        /// Setting both ends to their default clears the picker's selection without replacing the
        /// DateRange instance it is bound to.
        /// </summary>
        private void ResetDateRange()
        {
            DateRange.Start = default;
            DateRange.End = default;
        }

        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;

            DeviceUserRoleStore.OnDeviceUserRoleChanged -= OnDeviceUserRoleChangedHandler;
        }
    }
}
