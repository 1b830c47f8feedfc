/*
 * Shows a group as a card with its name in the header, then its creator, creation date and
 * description as label and value pairs. When IsAdmin holds, the same InfoHeaderActions component
 * is rendered twice. One copy sits in the header with the visible-sm class and the other in the
 * card actions with invisible-sm, and those classes decide which one shows. Both copies share one
 * delete-dialog parameter object and call DeleteGroupAsync on confirm. A successful delete reports
 * success and navigates to the group list; a failure publishes an error and stays put.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Group;
using WELVIVIK.Services.Models.Result;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Groups;

public class GroupInfo : SelmelixComponent
{
    /// <summary>
    /// Defaults to empty objects so the card can render before the parent sets them.
    /// </summary>
    [Parameter] public Models.Group Group { get; set; } = new();

    [Parameter] public User User { get; set; } = new();

    /// <summary>
    /// One instance is handed by reference to both action components. Texts written into it later
    /// reach both copies without either receiving new parameters.
    /// </summary>
    private ConfirmDialogParameters deleteDialogParameters = new ();

    /// <summary>
    /// Starts as a new, unrendered instance, so Refresh is never called on null before a reference
    /// capture runs. Both rendered copies capture into this field, and the latest capture replaces
    /// the earlier one.
    /// </summary>
    private InfoHeaderActions infoHeaderActions = new ();

    /// <summary>
    /// A default group is passed on with CanDelete set to false, so its delete action is disabled
    /// while the other actions stay.
    /// </summary>
    [Parameter] public bool IsDefaultGroup { get; set; }
    [Inject] protected IGroupService GroupService { get; set; }

    /// <summary>
    /// Checked on every render against the stored role list, which the details page loads with the
    /// group before it renders the card with it.
    /// </summary>
    private bool IsAdmin => Group.Id.IsGroupOrSupportAdmin(AppStorage.UserGroupRoles);

    /// <summary>
    /// Refresh reaches only the instance whose capture ran most recently, not both rendered copies.
    /// </summary>
    public void Refresh() => infoHeaderActions.Refresh();

    /// <summary>
    /// Dialog texts wait for the first render. The texts are set on the object the action
    /// components already hold, so the dialog shows them when opened.
    /// </summary>
    protected override void OnAfterRender(bool firstRender)
    {
        if (firstRender)
        {
            deleteDialogParameters.Title = Loc["groups.groupInfo.deleteModal.title"];
            deleteDialogParameters.SubText1 = Loc["groups.groupInfo.deleteModal.subtitle"];
            deleteDialogParameters.SubText2 = Loc["common.confirmation"];
        }
    }

    private async Task DeleteGroupAsync()
    {
         // Uses the group's Id, which the admin check above is also based on.
         var result = await GroupService.DeleteGroupAsync(Group.Id);
         if (result.Failed)
         {
             // The service's error text is wrapped in an Exception so it travels as an ErrorEvent.
             // Returning here skips navigation, so the user stays on the group page.
             EventbusService.Publish(new ErrorEvent(){Ex = new Exception(result.ErrorMessage)});
             return;
         }
         
         // The success message is built from the localized template and the group's name, and is
         // flagged to be sent to Application Insights.
         EventbusService.Publish(new InfoEvent(){Message = Loc["common.deleteSuccessful"].Format(Group.Name),SendToAppInsights = true});
         // With forceLoad false and replace false, navigation stays client-side and adds a history
         // entry, leaving the page of the deleted group.
         NavManager.NavigateTo($"/groups",false,false);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "group-info");

        builder.OpenComponent<MudCard>(2);
        builder.AddComponentParameter(3, "Class", "pa-4");
        builder.AddComponentParameter(4, "Outlined", true);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<MudCardHeader>(0);
            cardBuilder.AddAttribute(1, "CardHeaderContent", (RenderFragment)(headerBuilder =>
            {
                headerBuilder.OpenElement(0, "div");
                headerBuilder.AddAttribute(1, "class", "d-flex justify-space-between");

                headerBuilder.OpenComponent<MudText>(2);
                headerBuilder.AddComponentParameter(3, "Typo", Typo.h2);
                headerBuilder.AddComponentParameter(4, "Class", "group-name");
                headerBuilder.AddAttribute(5, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, Group.Name)));
                headerBuilder.CloseComponent();

                // IsAdmin is evaluated again here, so losing the role removes the actions on the
                // next render.
                if (IsAdmin)
                {
                    headerBuilder.OpenComponent<InfoHeaderActions>(6);
                    headerBuilder.AddComponentParameter(7, "DeleteDialogParameters", deleteDialogParameters);
                    headerBuilder.AddComponentParameter(8, "OnConfirmDeleteClicked", EventCallback.Factory.Create(this, DeleteGroupAsync));
                    headerBuilder.AddComponentParameter(9, "BaseUrl", "groups");
                    // IsDefaultGroup is passed both on its own and, negated, as CanDelete.
                    headerBuilder.AddComponentParameter(10, "CanDelete", !IsDefaultGroup);
                    headerBuilder.AddComponentParameter(11, "IsDefaultGroup", IsDefaultGroup);
                    headerBuilder.AddComponentParameter(12, "Class", "visible-sm ");
                    headerBuilder.AddComponentParameter(13, "Id", Group.Id);
                    headerBuilder.AddComponentParameter(14, "Name", Group.Name);
                    headerBuilder.AddComponentParameter(15, "EditInfoText", Loc["groups.groupInfo.editGroupInfo"].Value);
                    // Writes this copy's reference into infoHeaderActions. The card-actions copy
                    // below captures into the same field.
                    headerBuilder.AddComponentReferenceCapture(16, value => infoHeaderActions = (InfoHeaderActions)value);
                    headerBuilder.CloseComponent();
                }

                headerBuilder.CloseElement();
            }));
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<MudDivider>(2);
            cardBuilder.AddComponentParameter(3, "DividerType", DividerType.Middle);
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<MudCardContent>(4);
            cardBuilder.AddComponentParameter(5, "Class", "d-flex flex-md-row flex-column flex-grow-1");
            cardBuilder.AddAttribute(6, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenComponent<LabelValue>(0);
                contentBuilder.AddComponentParameter(1, "Label", Loc["groups.groupInfo.groupCreator"].Value);
                // A creator without a display name shows an empty value instead of null.
                contentBuilder.AddComponentParameter(2, "Value", User.DisplayName ?? "");
                contentBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<MudCardContent>(7);
            cardBuilder.AddAttribute(8, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenComponent<LabelValue>(0);
                contentBuilder.AddComponentParameter(1, "Label", Loc["groups.groupInfo.creationDate"].Value);
                // Uses a fixed year-month-day pattern rather than the culture's short date format.
                contentBuilder.AddComponentParameter(2, "Value", Group.CreationDate.ToString("yyyy-MM-dd"));
                contentBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<MudCardContent>(9);
            cardBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenComponent<LabelValue>(0);
                contentBuilder.AddComponentParameter(1, "Label", Loc["Description"].Value);
                contentBuilder.AddComponentParameter(2, "Value", Group.Description);
                contentBuilder.AddComponentParameter(3, "AllowMarkupValue", false);
                contentBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<MudCardActions>(11);
            cardBuilder.AddAttribute(12, "ChildContent", (RenderFragment)(actionsBuilder =>
            {
                if (IsAdmin)
                {
                    // Second copy of the header actions with the same callbacks and dialog object.
                    // Its sequence numbers restart at 0 because this is a separate fragment.
                    actionsBuilder.OpenComponent<InfoHeaderActions>(0);
                    actionsBuilder.AddComponentParameter(1, "DeleteDialogParameters", deleteDialogParameters);
                    actionsBuilder.AddComponentParameter(2, "OnConfirmDeleteClicked", EventCallback.Factory.Create(this, DeleteGroupAsync));
                    actionsBuilder.AddComponentParameter(3, "BaseUrl", "groups");
                    actionsBuilder.AddComponentParameter(4, "CanDelete", !IsDefaultGroup);
                    actionsBuilder.AddComponentParameter(5, "Class", "invisible-sm justify-space-around flex-grow-1");
                    actionsBuilder.AddComponentParameter(6, "Id", Group.Id);
                    actionsBuilder.AddComponentParameter(7, "IsDefaultGroup", IsDefaultGroup);
                    actionsBuilder.AddComponentParameter(8, "Name", Group.Name);
                    actionsBuilder.AddComponentParameter(9, "EditInfoText", Loc["groups.groupInfo.editGroupInfo"].Value);
                    // Overwrites the reference captured from the header copy, so Refresh goes to
                    // whichever copy captured last.
                    actionsBuilder.AddComponentReferenceCapture(10, value => infoHeaderActions = (InfoHeaderActions)value);
                    actionsBuilder.CloseComponent();
                }
            }));
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }
}
