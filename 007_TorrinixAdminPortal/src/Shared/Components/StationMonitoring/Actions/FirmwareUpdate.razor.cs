/*
 * Lets an authorized user pick a firmware type and version for one device and schedule the update.
 * The route Id is parsed into deviceId first. The firmware list for that id is then loaded and
 * narrowed to the device's model, and its distinct types feed the type choice. Choosing a type
 * rebuilds the version list, and a list with only one entry is picked automatically. Confirmation
 * goes through a ProceedDialog whose Submit callback is Proceed, which registers a firmware
 * subscription, asks the configuration service to schedule the update, and reports the outcome in
 * a snackbar or on the event bus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Actors.Devices.Selmelix;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MudBlazor;
using Torrinix.AdminPortal.Services.Devices;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring.Actions
{
    using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;
    [Authorize]
    public partial class FirmwareUpdate : SelmelixComponent
    {
        /// <summary>
        /// Stays Guid.Empty until OnInitialized parses Id, and Guid.TryParse leaves it empty when
        /// parsing fails.
        /// </summary>
        private Guid deviceId = Guid.Empty;
        /// <summary>
        /// Holds the firmware entries for the device's model; types, versions and selectedModel are
        /// all drawn from this list.
        /// </summary>
        private List<IFirmwareInfo> models = new List<IFirmwareInfo>();
        /// <summary>
        /// Set only in OpenProceedDialog, so Proceed acts on the entry that was found when the
        /// dialog opened.
        /// </summary>
        private IFirmwareInfo? selectedModel = null;
        private string selectedType = string.Empty;
        private string selectedVersion = string.Empty;
        private List<string> types = new List<string>();
        private List<string> versions = new List<string>();

        [Parameter] public DeviceDetail Device { get; set; } = null!;
        [Parameter] public string Id { get; set; } = null!;
        [Parameter] public Action<DeviceActionEnum> ShowComponentAction { get; set; } = null!;
        [Parameter] public EventCallback RefreshParent { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; } = null!;
        [Inject] private ISubscriptionService SubscriptionService { get; set; } = null!;
        [Inject] public IConfigurationService ConfigurationService { get; set; } = null!;

        /// <summary>
        /// Blazor runs OnInitialized before this method, so deviceId already holds the parsed Id
        /// when the list is requested.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            var firmwares = await ConfigurationService.GetFirmwareListAsync(deviceId);

            // Only entries whose model matches the device model, ignoring case, are kept, so the
            // types, versions and the chosen entry all belong to this device's model.
            models = firmwares.Firmwares.Where(f => string.Equals(f.Model, this.Device.Model.ToString(), StringComparison.OrdinalIgnoreCase)).ToList();
            types = models.Select(f => f.Type).Distinct().ToList();
            // When all entries share one type, that type is preselected and its versions are
            // loaded without user input.
            if (types.Count == 1)
            {
                selectedType = types[0];
                OnTypeSelect(selectedType);    
            }
        }

        protected override void OnInitialized()
        {
            // On a malformed Id the user is sent back to the device list with an error message.
            if (!Guid.TryParse(Id, out deviceId))
            {
                NavigationManager.NavigateTo("/devices", false, false);
                Snackbar.Add((MarkupString)Loc["error.badDeviceId"].ToString(), Severity.Error);
            }
        }

        /// <summary>
        /// Resets both choices but leaves the versions list as it was built for the last type.
        /// </summary>
        private void ClearSelections()
        {
            selectedType = string.Empty;
            selectedVersion = string.Empty;
        }

        private void OnTypeSelect(string value)
        {
            selectedType = value;             
            // Drops a version chosen under the previous type so it cannot pair with the new one.
            selectedVersion = string.Empty;
            // Example: entries (A,1), (A,2) and (B,1) give versions [1, 2] for type A and [1] for
            // type B, in which case 1 is then chosen automatically.
            versions = models.Where(m => m.Type == selectedType).Select(f => f.Version).Distinct().ToList();
            if (versions.Count == 1)
            {
                selectedVersion = versions[0];
            }
            StateHasChanged();
        }

        private void OpenProceedDialog()
        {
            // Type and version must both match exactly (ordinal) among the device model's entries;
            // with no match no dialog opens.
            selectedModel = models.Find(m => m.Type.Equals(selectedType) && m.Version.Equals(selectedVersion));

            if (selectedModel != null)
            {
                var parameters = new DialogParameters { { "BackAction", ShowComponentAction } };
                parameters.Add("ConfirmationLabel", string.Format(Loc["operationSystemUpdateConfirmPopup"].Value, selectedModel.Type + " " + selectedModel.Version));
                // The dialog calls Proceed on submit, while BackAction hands it the callback for
                // switching the shown action component.
                parameters.Add("Submit", (System.Action)Proceed);
                DialogService.Show<ProceedDialog>(string.Empty, parameters, ProceedDialogOption);
            }
        }

        /// <summary>
        /// Runs as a callback from the dialog, so exceptions from the subscription and update calls
        /// are handled here and shown as messages.
        /// </summary>
        private async void Proceed()
        {
            if (selectedModel == null)
            {
                return;
            }
            // Built before the try block so the timeout warning can name the firmware.
            var model = selectedModel.Type + " " + selectedModel.Version;
            try
            {
                SubscriptionService.AddToFirmwareSupscriptionsAsync(deviceId, selectedModel, this.Device.SerialNumber);
                var result = await ConfigurationService.UpdateSelmelixFirmwareAsync(deviceId, selectedModel);

                // Success also refreshes the parent component; a false result only shows a failure
                // message.
                if (result.Result)
                {
                    Snackbar.Add((MarkupString)$"{Loc["firmware.update.schedule.success"]}", Severity.Success);
                    await RefreshParent.InvokeAsync();
                }
                else
                {
                    Snackbar.Add((MarkupString)$"{Loc["firmware.update.schedule.fail"]}", Severity.Error);
                }
            }
            catch (Exception ex)
            {
                // On any exception, the device's firmware subscription is disposed before the
                // error is reported.
                await SubscriptionService.DisposeFirmwareUpdateAsync(deviceId);
                // A timeout counts only when the exception is an AggregateException with an inner
                // message containing "Arg_TimeoutException"; anything else is published as an
                // ErrorEvent.
                var timeoutException = ex is AggregateException aggregateException && aggregateException.InnerExceptions.Any(ie => ie.Message.Contains("Arg_TimeoutException"));

                if (timeoutException)
                {
                    Snackbar.Add((MarkupString)(string.Format(Loc["firmwareUpdateTimeout"], model) ?? string.Empty)
                                           , Severity.Warning);
                }
                else
                {
                    EventbusService.Publish(new ErrorEvent { Ex = ex });
                }
            }
        }

        public string GetOSVersionInfo(string osVersion)
        {
            // Null, empty or whitespace versions show the localized "Unknown" text.
            return !string.IsNullOrWhiteSpace(osVersion) ? osVersion : Loc["Unknown"];
        }

        public string GetFirmwareDate(long? dateValue, string timeZone)
        {
            // A missing date gives an empty string; otherwise the value is formatted for the given
            // time zone.
            return dateValue.HasValue ? DateTimeExtensions.GetDeviceLocalTimeString(dateValue, "ddd, MMM dnn yyyy h:mm tt TZ", timeZone) : string.Empty;
        }

    }
}
