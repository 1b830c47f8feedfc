/*
 * Base page for editing which devices belong to one entity, whose route id is Id. Subclasses
 * supply the cache and URL prefixes, the role and default checks, and the calls that load, add and
 * remove devices. OnInitializedAsync parses Id, checks the role, then loads devices from the
 * unsaved cache entry or from the service. Selecting and removing devices only changes each
 * Device's State and re-saves the set under the same cache key. OnSaveAsync turns the Added and
 * Removed states into service calls, and Dispose drops the cache unless the browser is moving to
 * the add-devices route.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Shared.Components.ManageDevices;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Localization;
using MudBlazor;
using WELVIVIK.Services.Models.Result;
using System.Threading;

namespace Torrinix.AdminPortal.Pages
{
    public abstract class ManageDevicesPage : DeviceListBaseComponent, IDisposable
    {
        /// <summary>
        /// False only when the current URI contains "create"; IsModified then treats the page as
        /// always changed.
        /// </summary>
        protected bool isEditing;
        protected bool saving;
        private bool disposed;

        protected abstract string BaseCacheKey { get; set; }
        protected abstract string BaseUrl { get; set; }
        [Inject] protected IDeviceService DeviceService { get; set; }

        protected MyAutoComplete<Device> autoCompleteDevice = new();
        protected HashSet<Device> devices = [];
        protected IEnumerable<Device> filteredDevices = [];
        protected bool isLoading = true;
        protected bool isOriginal = true;
        /// <summary>
        /// Ids present when the data was first loaded, used to tell a re-selected original device
        /// from a new one.
        /// </summary>
        protected HashSet<Guid> originalDeviceIds = [];
        protected DeviceFilter searchFilter = new();

        public virtual void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Leaving for the add-devices route keeps the unsaved cache, so the pending edits
            // survive that page and are reloaded on return.
            if (!NavManager.Uri.Contains($"/{BaseUrl}/{Id}/add/devices"))
            {
                CleanUnsavedChanges();
            }

            disposed = true;
        }

        protected abstract Task<ServiceResult> AddDevicesAsync(List<Guid> newAddedDevices);

        protected override void ApplyFilters()
        {
            filteredDevices = filter.Filter(devices);
        }

        protected void CleanUnsavedChanges()
        {
            DataStoreService.Remove($"/{BaseCacheKey}/{Id}/devices/unsaved");
            DataStoreService.Remove($"/{BaseCacheKey}/{Id}/devices/originalRolesById");
        }

        protected abstract Task<bool> CheckIsDefaultAsync();

        protected abstract Task CheckUserRoleAsync();

        protected abstract Task<IEnumerable<Device>> GetCurrentDevicesAsync();

        protected bool IsModified()
        {
            // On a create page this is true even with no edits, so saving always goes on to the
            // service calls.
            return isEditing ? devices.Any(u => u.State != ItemState.Unchanged) : true;
        }

        protected async Task LoadDataAsync()
        {
            var authenticated = IsAdmin();
            // The default check runs before the redirect, and loading continues whichever way the
            // admin check goes.
            isDefaultSupportOrGroup = await CheckIsDefaultAsync();
            if (!authenticated)
            {
                NavManager.NavigateTo($"/{BaseUrl}/{Id}", false, false);
                Snackbar.Add(Loc["error.viewNotAuthorized"].ToString(), Severity.Error);
            }

            // A cached unsaved set means edits are pending, so it and its stored original ids
            // replace a fresh load.
            if (DataStoreService.TryGetValue($"/{BaseCacheKey}/{Id}/devices/unsaved", out HashSet<Device> cachedDevices))
            {
                devices = cachedDevices;
                DataStoreService.TryGetValue($"/{BaseCacheKey}/{Id}/devices/originalIds", out originalDeviceIds);
            }
            else
            {
                var currentDevices = await GetCurrentDevicesAsync();
                devices = [.. currentDevices];
                // The ids are copied so later changes to the device set do not alter the baseline.
                originalDeviceIds = devices.Select(d => d.Id).ToHashSet().DeepCopy();
                DataStoreService.Update($"/{BaseCacheKey}/{Id}/devices/originalIds", () => originalDeviceIds);
            }
            ApplyFilters();
            isLoading = false;
            // Opened by its address, no other page has ended the loading state the portal starts in.
            LoadingStateStore.SetLoadingState(false);
        }

        protected void OnCancel()
        {
            CleanUnsavedChanges();
            NavManager.NavigateTo($"/{BaseUrl}/{Id}");
        }

        protected override async Task OnInitializedAsync()
        {
            // Set first, because IsModified depends on it.
            isEditing = !NavManager.Uri.Contains("create");

            // An Id that is not a Guid skips loading and goes back to the list route.
            if (Guid.TryParse(Id, out guidId))
            {
                await CheckUserRoleAsync();
                await LoadDataAsync();
            }
            else
            {
                Snackbar.Add(Loc["error.badId"].ToString(), Severity.Error);
                NavManager.NavigateTo($"/{BaseUrl}");
            }
        }

        protected async Task OnSaveAsync()
        {
            saving = true;
            // With no pending change, no service call is made and the page returns to the entity
            // view.
            if (!IsModified())
            {
                NavManager.NavigateTo($"/{BaseUrl}/{guidId}");
                return;
            }
            var tasks = new List<Task<ServiceResult>>();
            try
            {
                if (devices.Any(d => d.State == ItemState.Added))
                {
                    // Each state sends only ids, one list per kind. Two Added and one Removed give
                    // two tasks that run together under WhenAll.
                    tasks.Add(AddDevicesAsync(devices.Where(d => d.State == ItemState.Added).Select(d => d.Id).ToList()));
                }

                if (devices.Any(d => d.State == ItemState.Removed))
                {
                    tasks.Add(RemoveDevicesAsync(devices.Where(d => d.State == ItemState.Removed).Select(d => d.Id).ToList()));
                }

                var results = await Task.WhenAll(tasks);
                // Navigation happens only when every result has a null ErrorMessage, so on failure
                // the page and its pending edits stay.
                if (!Array.Exists(results, r => r.ErrorMessage is not null))
                {
                    Snackbar.Add("Successfully saved changes.", Severity.Success);
                    NavManager.NavigateTo($"/{BaseUrl}/{guidId}");
                }
            }
            catch (Exception ex)
            {
                Snackbar.Add(ex.Message ?? string.Empty, Severity.Error);
            }
        }

        protected async Task OnSelectAsync(Device device)
        {
            // A device that was there at load time is already in the set, possibly marked Removed.
            // Resetting that entry to Unchanged undoes the removal instead of adding a duplicate.
            if (originalDeviceIds.TryGetValue(device.Id, out Guid guid) && device.Id == guid)
            {
                devices.First(d => d.Id == device.Id).State = ItemState.Unchanged;
            }
            else
            {
                device.State = ItemState.Added;
                devices.Add(device);
            }

            UpdateCachedUnsaved();

            if (autoCompleteDevice is not null)
            {
                await autoCompleteDevice.ToggleMenuAsync();
            }

            ApplyFilters();
        }

        protected void RecalculateRowsPerPage(string value)
        {
            // The page size is the count of listed devices whose serial contains the text, plus
            // ten. With 4 matches it becomes 14.
            searchFilter.RowsPerPage = devices.Count(n => n.SerialNumber.Contains(value, StringComparison.InvariantCultureIgnoreCase)) + 10;
        }

        protected abstract Task<ServiceResult> RemoveDevicesAsync(List<Guid> newRemovedDevices);

        protected void Remove(Device device)
        {
            // Remove the device
            if (device.State is ItemState.Added)
            {
                // An Added device was never saved, so it is dropped from the set rather than
                // marked Removed.
                devices.Remove(device);
            }
            else
            {
                device.State = ItemState.Removed;
            }
            UpdateCachedUnsaved();
            ApplyFilters();
        }

        protected async Task<IEnumerable<Device>> SearchAsync(string value, CancellationToken token)
        {
            // Text that is blank or shorter than three characters gives no results and no service
            // call.
            if (string.IsNullOrWhiteSpace(value) || value.Length < 3)
            {
                return [];
            }

            RecalculateRowsPerPage(value);
            searchFilter.SerialNumber = value;
            // Devices marked Removed are left out of the id set passed here, so they can be found
            // and selected again.
            return await DeviceService.GetAllAsync(searchFilter, devices.Where(d => d.State != ItemState.Removed).Select(d => d.Id).ToHashSet());
        }

        protected virtual void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        private void UpdateCachedUnsaved()
        {
            // Stores the live set under the unsaved key that LoadDataAsync reads back.
            DataStoreService.Update($"/{BaseCacheKey}/{Id}/devices/unsaved", () => devices);
        }
    }
}
