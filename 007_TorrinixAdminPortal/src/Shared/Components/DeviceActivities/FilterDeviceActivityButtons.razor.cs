/*
 * Provides reset actions for the device activity filter. Each action clears part of the shared
 * `Filter` and then raises the parent's `Search` callback.
 */
using Torrinix.AdminPortal.Models.Filters;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.DeviceActivities
{
    [Authorize]
    public partial class FilterDeviceActivityButtons : SelmelixComponent
    {
        [Parameter] public DeviceActivityFilter Filter { get; set; } = new DeviceActivityFilter();

        [Parameter] public EventCallback ResetDateRange { get; set; }

        [Parameter] public EventCallback Search { get; set; }

        /// <summary>
        /// Clears both date bounds and lets the parent reset its picker before the search runs with
        /// the emptied dates.
        /// </summary>
        private void ResetDate()
        {
            Filter.FromDate = null;
            Filter.ToDate = null;

            ResetDateRange.InvokeAsync();
            Search.InvokeAsync();
        }

        /// <summary>
        /// Empties the title criterion and searches again with the remaining filters.
        /// </summary>
        private void ResetTitle()
        {
            Filter.Title = string.Empty;
            Search.InvokeAsync();
        }
    }
}
