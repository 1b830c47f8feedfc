/*
 * Renders a collapsible "actions" panel of device operations and reports the one a user clicks to
 * the parent through the ShowComponentAction callback. BuildRenderTree draws the panel and its
 * title, BuildActionList adds the items, and AddActionItem draws each item with its divider. Items
 * appear only when IsDeviceAdmin is true, and some are disabled by checks on DeviceStatus. EV
 * charge management is the one item with a condition: it is reported only when an EV is connected,
 * and otherwise the user sees an information dialog.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring.Actions;

[Authorize]
public class DeviceActions : SelmelixComponent
{
    /// <summary>
    /// Passed to DeviceExtensions.IsOffline and IsOff to decide which action items are disabled.
    /// </summary>
    [Parameter] public string DeviceStatus { get; set; } = default!;

    /// <summary>
    /// When false, the list renders with no items at all.
    /// </summary>
    [Parameter] public bool IsDeviceAdmin { get; set; }

    [Parameter] public bool IsEVConnected { get; set; }

    /// <summary>
    /// Receives the chosen action. It is also handed to the information dialog as BackAction.
    /// </summary>
    [Parameter] public Action<DeviceActionEnum> ShowComponentAction { get; set; } = default!;

    /// <summary>
    /// The action is reported only when an EV is connected and a callback is set. In every other
    /// case, including a connected EV with a null callback, a ProceedDialog shows the localized
    /// "noEvConnected" text and hides its confirm button.
    /// </summary>
    private void OpenEvChargingManagement(bool isEvConnected)
    {
        if (isEvConnected && ShowComponentAction is not null)
        {
            ShowComponentAction.Invoke(DeviceActionEnum.EVChargeManagement);
        }
        else
        {
            var popupParameters = new DialogParameters
            {
                { "BackAction", ShowComponentAction },
                { "ShowConfirmeButton", false },
                {
                    "ConfirmationLabel",
                    (string)Loc["noEvConnected"]
                }
            };

            // Uses an empty title, so the dialog shows only the confirmation label.
            DialogService.Show<ProceedDialog>(string.Empty, popupParameters, ProceedDialogOption);
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "device-actions");
        builder.OpenComponent<MudExpansionPanel>(2);
        builder.AddComponentParameter(3, "Class", "status-panel");
        builder.AddComponentParameter(4, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenElement(5, "div");
            title.AddAttribute(6, "class", "d-flex");
            title.OpenComponent<MudText>(7);
            title.AddComponentParameter(8, "Typo", Typo.h2);
            title.AddComponentParameter(9, "ChildContent",
                (RenderFragment)(text => text.AddContent(10, Loc["actions"].Value)));
            title.CloseComponent();
            title.CloseElement();
        }));
        // The fragment is built on each render, so IsDeviceAdmin, IsEVConnected and DeviceStatus
        // are read fresh every time.
        builder.AddComponentParameter(11, "ChildContent", (RenderFragment)BuildActionList);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildActionList(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudList<string>>(0);
        builder.AddComponentParameter(1, "ReadOnly", false);
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(items =>
        {
            if (IsDeviceAdmin)
            {
                // Passing null leaves Disabled unset, so software update keeps the list item's
                // default state whatever the device status.
                AddActionItem(items, 3, Loc["softwareUpdate"].Value,
                    EventCallback.Factory.Create<MouseEventArgs>(this,
                        () => ShowComponentAction.Invoke(DeviceActionEnum.OsUpdate)),
                    null);
                AddActionItem(items, 4, Loc["evChargeManagement"].Value,
                    EventCallback.Factory.Create<MouseEventArgs>(this,
                        () => OpenEvChargingManagement(IsEVConnected)),
                    DeviceExtensions.IsOffline(DeviceStatus));
                // This item uses IsOff rather than IsOffline, so its enabled state can differ from
                // the EV and reboot items for the same status.
                AddActionItem(items, 5, Loc["changeAvailability"].Value,
                    EventCallback.Factory.Create<MouseEventArgs>(this,
                        () => ShowComponentAction.Invoke(DeviceActionEnum.ChangeAvailability)),
                    DeviceExtensions.IsOff(DeviceStatus));
                AddActionItem(items, 6, Loc["deviceReboot"].Value,
                    EventCallback.Factory.Create<MouseEventArgs>(this,
                        () => ShowComponentAction.Invoke(DeviceActionEnum.DeviceReboot)),
                    DeviceExtensions.IsOffline(DeviceStatus));
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// OpenRegion gives each item its own sequence scope, so the inner numbers 0 to 5 can repeat
    /// across items. Callers must still pass distinct outer sequences, here 3 to 6.
    /// </summary>
    private static void AddActionItem(RenderTreeBuilder builder, int sequence, string text,
        EventCallback<MouseEventArgs> onClick, bool? disabled)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudListItem<string>>(0);
        builder.AddComponentParameter(1, "Class", "typo-h4");
        builder.AddComponentParameter(2, "Text", text);
        builder.AddComponentParameter(3, "OnClick", onClick);
        // When the value is null, the Disabled parameter is left out instead of being set to
        // false.
        if (disabled.HasValue)
        {
            builder.AddComponentParameter(4, "Disabled", disabled.Value);
        }
        builder.CloseComponent();
        // A divider follows every item, including the last one.
        builder.OpenComponent<MudDivider>(5);
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
