/*
 * Base for device tables on a detail page: it sorts the Devices parameter, confirms and performs
 * removals, and sends admin row clicks to a device page. A remove button opens a confirmation
 * dialog through OpenComfirmDialogAsync. On confirmation, RemoveDeviceAsync calls the subclass's
 * RemoveDeviceFromServerAsync, reports the outcome on the event bus and drops the device from
 * Devices. The isButtonClicked flag links the button handler with RowClick, so pressing a button
 * inside a row does not also navigate.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MudBlazor;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Shared.Components.ManageDevices
{
    public abstract class ManageDetailDevices : DeviceListBaseComponent
    {
        protected ConfirmDialogParameters deleteDialogParameters = new ConfirmDialogParameters();
        protected DialogParameters dialogParameters = new DialogParameters();
        /// <summary>
        /// Holds an entry only while a removal for that device is in progress; a missing key means
        /// the device is not being deleted.
        /// </summary>
        protected Dictionary<Guid, bool> isDeletingByDeviceId = new Dictionary<Guid, bool>();
        private bool isButtonClicked;

        [Parameter] public IEnumerable<Device> Devices { get; set; } = Enumerable.Empty<Device>();
        protected bool UserIsAdmin => IsAdmin();
        protected override void ApplyFilters()
        {
            // Replaces the Devices parameter with the filtered sequence, so each later sort works
            // on the previous result.
            Devices = filter.Filter(Devices);
        }
        protected void InitialDialogParameters()
        {
            deleteDialogParameters = new ConfirmDialogParameters
            {
                Title = Loc["common.removeDeviceModal.title"],
                SubText1 = Loc["common.removeDeviceModal.subtitle"],
                SubText2 = Loc["common.confirmation"],
                ButtonAction = ButtonAction.Delete,
                ConfirmActionButtonText = Loc["common.button.remove"]
            };
        }
        protected abstract Task<ServiceResult> RemoveDeviceFromServerAsync(Device device);
        [Parameter] public bool IsDefaultSupportOrGroup { get; set; }
        [Parameter] public bool IsLoading { get; set; }
        protected override void OnInitialized()
        {
            // When Id is null or unparsable, TryParse leaves guidId as Guid.Empty.
            Guid.TryParse(Id, out guidId);

            base.OnInitialized();
            // Copied only once here, so later changes to the IsDefaultSupportOrGroup parameter do
            // not affect IsDeletable.
            isDefaultSupportOrGroup = IsDefaultSupportOrGroup;
            InitialDialogParameters();
        }
        protected async Task OpenComfirmDialogAsync(Device device)
        {
            // Set before the 500 ms wait, so a row click handled during that wait sees the flag
            // and skips navigation.
            isButtonClicked = true;
            dialogParameters.Add("DialogParameters", deleteDialogParameters);
            await Task.Delay(500);
            // ShowAsync returns the dialog reference, and its Result completes when the dialog
            // closes. Removal happens only for a non-null result that was not canceled.
            var dialogResult = await (await DialogService.ShowAsync<ConfirmDeleteDialog>(string.Empty, dialogParameters, ConfirmDialogOption)).Result;

            if (dialogResult != null && !dialogResult.Canceled)
            {
                await RemoveDeviceAsync(device);
            }
        }
        protected void RowClick(DataGridRowClickEventArgs<Device> r)
        {
            // Non-admins never navigate. A click that follows a button press only clears the flag.
            if (UserIsAdmin && !isButtonClicked)
            {
                NavManager.NavigateTo($"/devices/{r.Item.Id}");
                return;
            }
            if (isButtonClicked)
            {
                isButtonClicked = false;
            }
        }
        private async Task RemoveDeviceAsync(Device device)
        {
            isDeletingByDeviceId[device.Id] = true;
            // Re-renders before the server call so the pending entry is visible while the call
            // runs.
            StateHasChanged();

            var result = await RemoveDeviceFromServerAsync(device);
            if (result.Failed)
            {
                EventbusService.Publish(new ErrorEvent { Ex = new Exception(result.ErrorMessage) });
            }
            else
            {
                EventbusService.Publish(new InfoEvent { Message = Loc["common.removeDeviceSuccessful"].Format(device.SerialNumber), SendToAppInsights = false });
                // On success the device is filtered out locally by Id rather than reloading the
                // list.
                Devices = Devices.Where(d => d.Id != device.Id);
            }
            // Removed after both success and failure, so the device is no longer marked as
            // deleting.
            isDeletingByDeviceId.Remove(device.Id);
        }
    }
}
