/*
 * Picks which diagnostic sub-tab (event, activity or log) is shown, based on the "tab"
 * query-string value and whether the user is an admin on the device. When the user switches tabs,
 * the choice is written back to the query string. After the first render it subscribes to role
 * changes and reapplies the choice; Dispose removes that subscription. An unparsable device id
 * sends the user to the device list with an error message.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System.Runtime;

namespace Torrinix.AdminPortal.Shared.Components
{
    public sealed partial class DiagnosticTab : SelmelixComponent, IDisposable
    {
        [Parameter]
        public string DeviceGuid { get; set; } = string.Empty;

        [Parameter]
        public string DeviceTimeZone { get; set; } = string.Empty;

        [Inject]
        public IUserRoleStore DeviceUserRoleStore { get; set; }

        [Parameter]
        public DateTime LastUpdate { get; set; }

        [Parameter]
        public string Status { get; set; } = string.Empty;
        public int SubTabIndex { get; set; }

        /// <summary>
        /// Evaluated on each access, so a role change is picked up by the next ResetActiveTab call.
        /// </summary>
        private bool IsDeviceAdmin => DeviceUserRoleStore.GetDeviceUserRole(DeviceGuid).IsAdmin();

        private string tab = "event";

        private List<string> tabIds = ["event", "activity", "log"];
        private bool disposed;

        private MudTabs tabs = new();

        public void Dispose()
        {
            // Repeated Dispose calls do nothing after the first, so the handler is only removed
            // once.
            if (disposed)
            {
                return;
            }

            disposed = true;
            DeviceUserRoleStore.OnDeviceUserRoleChanged -= ResetActiveTab;
        }

        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                // Done only on the first render so the subscription and initial selection happen
                // once per component instance.
                DeviceUserRoleStore.OnDeviceUserRoleChanged += ResetActiveTab;
                ResetActiveTab();
            }
        }

        protected override void OnInitialized()
        {
            if (!Guid.TryParse(DeviceGuid, out var deviceGuid))
            {
                NavManager.NavigateTo("/devices");
                Snackbar.Add((MarkupString)Loc["error.badDeviceId"].ToString(), Severity.Error);
            }
        }

        private void ResetActiveTab()
        {
            var deviceTab = NavManager.ExtractQueryStringByKey("tab");

            // Non-admins are kept off the event tab: an empty value or "event" becomes "activity"
            // at index 1.
            if (!IsDeviceAdmin && (string.IsNullOrWhiteSpace(deviceTab) || deviceTab == tabIds[0]))
            {
                tab = "activity";
                SubTabIndex = 1;
            }
            else if (!string.IsNullOrWhiteSpace(deviceTab))
            {
                tab = deviceTab;
                // Any value outside tabIds yields -1 here.
                SubTabIndex = tabIds.IndexOf(deviceTab);
            }
            else
            {
                tab = "event";
                SubTabIndex = 0;
            }

            tabs.ActivatePanel(tab, false);
            // The events sub-tab ends the page's loading state once its events are loaded; the others load their own.
            if (tab != tabIds[0])
                LoadingStateStore.SetLoadingState(false);
        }

        private void TabChanged(int index)
        {
            NavManager.UpdateQueryParam("tab", tabIds[index]);
            SubTabIndex = index;
        }

        private void TabChanged(IEnumerable<int> indexes)
        {
            // Only the first index is used; an empty sequence makes First throw.
            var index = indexes.First();
            TabChanged(index);
        }
    }
}
