/*
 * A Blazor dialog that creates a new device activity or edits an existing one, depending on the
 * Action parameter. OnInitializedAsync loads the current user and resolves the device id, then
 * either binds the passed activity or stamps the new one with its creator. The form edits
 * Activity, and CanSave and ValidateDescription enforce length and content limits.
 * CreateOrEditActivityAsync calls the device service, reports through the snackbar and closes the
 * dialog with "update" or "create". The close button is toggled when a save starts and toggled
 * again after a failed save.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Actors.Devices.Selmelix.Activities;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

using MudBlazor;

using Microsoft.Extensions.Localization;
using static MudBlazor.CategoryTypes;

namespace Torrinix.AdminPortal.Shared.Components.DeviceActivities
{
    [Authorize]
    [Layout(typeof(MainLayout))]
    public partial class CreateOrEditDeviceActivityDialog
    {
        private const int MAX_DESCRIPTION = 1000;
        private const int MAX_TITLE = 101;
        private User me;

        [Parameter]
        public AppAction Action { get; set; }

        [Parameter]
        public DeviceActivity DeviceActivity { get; set; }

        private DeviceActivity Activity { get; set; } = new DeviceActivity();

        [Parameter] public Guid? DeviceId { get; set; }

        /// <summary>
        /// Title uses &lt; and description uses &lt;=, so a 100-character title passes, a
        /// 101-character one fails, and descriptions may reach exactly 1000 characters.
        /// </summary>
        private bool CanSave => !string.IsNullOrEmpty(Activity.Title) && !string.IsNullOrEmpty(Activity.Description) &&
                                Activity.Title.Count() < MAX_TITLE && Activity.Description.Count() <= MAX_DESCRIPTION &&
                                !Activity.Description.HasMaliciousContent();

        [Inject] private IDeviceService DeviceService { get; set; }

        private bool IsSaving { get; set; }

        [CascadingParameter] private MudDialogInstance MudDialog { get; set; }


        public async Task CancelCreateActivityAsync()
        {
            // In update mode Activity holds the existing title, so cancelling an edit always asks
            // for confirmation.
            if (!string.IsNullOrEmpty(Activity.Title) || !string.IsNullOrEmpty(Activity.Description))
            {
                MudBlazor.DialogParameters parameters = new MudBlazor.DialogParameters();
                var parameter = new Torrinix.AdminPortal.Models.DialogParameters.ConfirmDialogParameters
                {
                    Title = Loc["deviceActivity.unsavedChange"],
                    SubText1 = Loc["deviceActivity.unsavedChange.subTitle"],
                    SubText2 = Loc["common.confirmation"],
                    ConfirmActionButtonText = Loc["common.button.leave"]
                };
                parameters.Add("DialogParameters", parameter);
                var dialogService = await DialogService.ShowAsync<ConfirmDeleteDialog>(string.Empty, parameters,
                    ConfirmDialogOption);
                var result = await dialogService.Result;

                // A null or cancelled confirmation leaves this dialog open with its edits intact.
                if (result != null && !result.Canceled)
                {
                    MudDialog.CancelAll();
                }
            }
            else
            {
                MudDialog.Close(DialogResult.Cancel());
            }
        }

        public async Task CreateOrEditActivityAsync()
        {
          
            try
            {
                // An exception from these checks or from the service goes to the catch below,
                // which shows its message and closes the dialog as cancelled.
                Guard.Verify.IsNotEmptyOrNull(Activity.Title, "Title", Loc["activityTitleCanNotBeEmpty"]);
                Guard.Verify.IsNotEmptyOrNull(Activity.Description, "Description", Loc["descriptionCanNotBeEmpty"]);

                IsSaving = true;
                // Toggled before the await so the button state changes for the whole time the save
                // is in flight.
                ToggleCloseButton();

                if (Action == AppAction.Update)
                {
                    var result = await DeviceService.UpdateActivityAsync(Activity)
                        .ConfigureAwait(false);

                    // A false result does not return; it falls through to the shared failure
                    // message below.
                    if (result)
                    {
                        Snackbar.Add(Loc["common.successfullyUpdated"].Format(Activity.ActivityCategory),
                            Severity.Success);
                        MudDialog.Close(DialogResult.Ok("update"));
                        return;
                    }
                }
                else
                {
                    var result = await DeviceService.AddActivityAsync(Activity)
                        .ConfigureAwait(false);

                    if (result)
                    {
                        Snackbar.Add((MarkupString)$"{Activity.ActivityCategory} successfully created.", Severity.Success);
                        MudDialog.Close(DialogResult.Ok("create"));
                        return;
                    }
                }

                // Reached from either branch when the service returns false; the second toggle
                // puts the close button back to its state before the save so the user can retry or
                // leave.
                Snackbar.Add((MarkupString)$"{Activity.ActivityCategory} could not be saved.", Severity.Error);
                IsSaving = false;
                ToggleCloseButton();
            }
            catch (Exception ex)
            {
                Snackbar.Add((MarkupString)(ex.Message ?? string.Empty), Severity.Error);
                MudDialog.Close(DialogResult.Cancel());
            }
        }

        protected override async Task OnInitializedAsync()
        {
            me = await UserService.GetMyDetailsAsync().ConfigureAwait(false);
            // The DeviceId parameter wins, then the passed activity's device, then Guid.Empty. For
            // example, DeviceId null and DeviceActivity.DeviceId set gives that activity's id.
            Activity.DeviceId = (DeviceId is null ? DeviceActivity?.DeviceId : DeviceId) ?? Guid.Empty;


            if (Action == AppAction.Update && DeviceActivity != null)
            {
                // In update mode this replaces the object whose DeviceId was just set, so the line
                // above matters only for new activities.
                Activity = DeviceActivity;
            }
            else
            {
                // Also reached for Update when no DeviceActivity was passed, so that case is
                // treated like a create.
                Activity.CreatedById = me!.Id;
                Activity.CreatedBy = me!.DisplayName;
            }
        }

        /// <summary>
        /// Null or empty input yields no errors. Length is checked first, so a 1001-character
        /// description reports only the length message, never the content error.
        /// </summary>
        private IEnumerable<string> ValidateDescription(string ch)
        {
            if (!string.IsNullOrEmpty(ch))
            {
                if (ch.Length > MAX_DESCRIPTION)
                {
                    yield return Loc["activityDescriptionMaxLength"].ToString()
                        .Replace("{MAX_LENGTH}", MAX_DESCRIPTION.ToString());
                }
                else if (ch.HasMaliciousContent())
                {
                    yield return Loc["activityDescriptionError"];
                }
            }
        }


        private void ToggleCloseButton()
        {
            // An unset value counts as false, so the first call sets CloseButton to true;
            // SetOptions is needed for the change to take effect.
            MudDialog.Options.CloseButton = !MudDialog.Options.CloseButton.GetValueOrDefault();
            MudDialog.SetOptions(MudDialog.Options);
        }

        private void ToggleFullWidth()
        {
            // Here an unset value counts as true, so the first call turns full width off.
            MudDialog.Options.FullWidth = !MudDialog.Options.FullWidth.GetValueOrDefault(true);
            MudDialog.SetOptions(MudDialog.Options);
        }
    }
}
