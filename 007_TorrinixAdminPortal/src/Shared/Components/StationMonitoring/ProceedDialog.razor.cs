/*
 * Renders a confirmation dialog with a title, a text message, a Cancel button and an optional
 * Confirm button. Its actions operate on the MudDialogInstance cascaded from the enclosing dialog.
 * Cancel cancels that instance and calls nothing else. Confirm first runs the Submit callback and
 * then closes the dialog with an Ok(true) result. After that it notifies BackAction with
 * DeviceActionEnum.Details.
 */
#region Directives

using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;

using System;

#endregion

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring;

[Authorize]
public class ProceedDialog : SelmelixComponent
{
    #region Properties

    [Parameter] public Action<DeviceActionEnum> BackAction { get; set; } = default!;
    [Parameter] public string ConfirmationLabel { get; set; } = default!;
    [Parameter] public string DeviceGuid { get; set; } = default!;
    [Parameter] public ResetSubsystemType RebootAction { get; set; }
    [Parameter] public bool ShowConfirmeButton { get; set; } = true;
    /// <summary>
    /// The enclosing dialog host supplies this as a cascading value; Cancel and Close both act on
    /// it.
    /// </summary>
    [CascadingParameter] private MudDialogInstance MudDialog { get; set; } = new ();
    [Parameter] public Action Submit { get; set; } = default!;
    [Parameter] public string Title { get; set; } = default!;

    #endregion

    #region Methods

    private void Cancel()
    => MudDialog?.Cancel();

    /// <summary>
    /// BackAction runs only after the dialog has been closed and only if a callback was supplied;
    /// the Cancel path never reaches it.
    /// </summary>
    private void Close()
    {
        MudDialog?.Close(DialogResult.Ok(true));
        if (BackAction != null)
        {
            BackAction(DeviceActionEnum.Details);
        }
    }

    /// <summary>
    /// Submit runs while the dialog is still open, and BackAction runs after both Submit and the
    /// close.
    /// </summary>
    private void Confirm()
    {
        if (Submit != null)
        {
            Submit();
        }

        Close();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "device-reboot-dialog");
        builder.OpenComponent<MudDialog>(2);
        builder.AddAttribute(3, "TitleContent", (RenderFragment)BuildTitle);
        builder.AddAttribute(4, "DialogContent", (RenderFragment)(content => content.AddContent(0, ConfirmationLabel)));
        builder.AddAttribute(5, "DialogActions", (RenderFragment)BuildActions);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildTitle(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-row justify-content-between");
        builder.OpenComponent<MudText>(2);
        builder.AddComponentParameter(3, "Typo", Typo.h5);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(0, Title)));
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildActions(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudButton>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Outlined);
        builder.AddComponentParameter(2, "Color", Color.Primary);
        builder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
        builder.AddComponentParameter(4, "Class", "mr-4");
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(0, (string)Loc["cancel"])));
        builder.CloseComponent();

        // When this flag is false, Cancel is the only action, so neither Submit nor BackAction can
        // run. The Confirm button keeps fixed sequence numbers 10 to 15, so toggling it does not
        // shift the frames of the Cancel button.
        if (ShowConfirmeButton)
        {
            builder.OpenComponent<MudButton>(10);
            builder.AddComponentParameter(11, "Variant", Variant.Filled);
            builder.AddComponentParameter(12, "Color", Color.Primary);
            builder.AddComponentParameter(13, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            builder.AddComponentParameter(14, "Class", "ml-4");
            builder.AddAttribute(15, "ChildContent", (RenderFragment)(text => text.AddContent(0, (string)Loc["confirm"])));
            builder.CloseComponent();
        }
    }

    #endregion
}
