/*
 * Shows a card where an admin picks a ResetSubsystemType and asks for a reboot of the device named
 * by DeviceGuid. The select writes the choice into rebootAction, and the Proceed button stays
 * disabled while nothing is chosen. Clicking Proceed opens a ProceedDialog whose Submit callback
 * runs Submit. Submit calls DeviceService.RebootDeviceAsync, waits up to 15 seconds, and turns the
 * resulting status, a timeout or an error into a snackbar message. Any other exception is
 * published on the event bus as an ErrorEvent.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Event.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring.Actions;

[Authorize]
public class DeviceReboot : SelmelixComponent
{
    /// <summary>
    /// Guid.Parse reads this in Submit. An empty or malformed value throws a FormatException there,
    /// which is not an AggregateException, so it is published as an ErrorEvent.
    /// </summary>
    [Parameter] public string DeviceGuid { get; set; } = string.Empty;

    /// <summary>
    /// Passed to the confirmation dialog as BackAction.
    /// </summary>
    [Parameter] public Action<DeviceActionEnum> ShowComponentAction { get; set; } = default!;

    [Inject] protected IDeviceService DeviceService { get; set; } = default!;

    /// <summary>
    /// Null means no subsystem is chosen. That disables the Proceed button and makes Submit return
    /// without doing anything.
    /// </summary>
    private ResetSubsystemType? rebootAction = null;

    private void OpenProceedDialog()
    {
        // The confirmation text fills the "rebootConfirmPopup" format with the localized name of
        // the chosen subsystem, or with an empty string if none is chosen.
        var popupParameters = new DialogParameters
        {
            { "BackAction", ShowComponentAction },
            {
                "ConfirmationLabel",
                String.Format(Loc["rebootConfirmPopup"]!.Value,
                    rebootAction is not null
                        ? Loc[rebootAction.Value.ToString()]
                        : string.Empty)
            },
            { "Submit", () => Submit() }
        };
        DialogService.Show<ProceedDialog>(string.Empty, popupParameters, ProceedDialogOption);
    }

    private async void Submit()
    {
        if (rebootAction is null)
        {
            return;
        }

        // The localized subsystem name is looked up once and reused by every outcome message
        // below.
        var action = Loc[rebootAction.Value.ToString()];
        try
        {
            // The task is kept without awaiting it so it can race against the 15-second delay on
            // the next line.
            var response = DeviceService.RebootDeviceAsync(Guid.Parse(DeviceGuid), rebootAction.Value);
            // WhenAny finishes with whichever task completes first. For example, a reply after 20
            // seconds loses to the delay and the user sees the timeout message instead of the
            // reply.
            if (await Task.WhenAny(response, Task.Delay(TimeSpan.FromSeconds(15))) == response)
            {
                // The response task has already completed here, so Result does not block. If that
                // task faulted, Result throws an AggregateException that wraps the error, and the
                // catch block below handles it.
                switch (response.Result.Status)
                {
                    case ResetStatusType.Accepted:
                        Snackbar.Add((MarkupString)string.Format(Loc["deviceRebootAccepted"], action), Severity.Success);
                        break;
                    case ResetStatusType.Rejected:
                        Snackbar.Add((MarkupString)string.Format(Loc["deviceRebootRejected"], action), Severity.Warning);
                        break;
                    case ResetStatusType.Scheduled:
                        Snackbar.Add((MarkupString)string.Format(Loc["deviceRebootScheduled"], action), Severity.Info);
                        break;
                    // Any status other than Accepted, Rejected or Scheduled is reported as an
                    // error.
                    default:
                        Snackbar.Add((MarkupString)string.Format(Loc["deviceRebootError"], action),
                            Severity.Error);
                        break;
                }
            }
            else
            {
                Snackbar.Add((MarkupString)string.Format(Loc["deviceRebootTimeout"], action), Severity.Warning);
            }
        }
        catch (Exception e)
        {
            // A timeout is recognised only when an inner exception message contains the text
            // "Arg_TimeoutException". Every other exception is published instead of being shown as
            // a timeout.
            var isTimeout = e is AggregateException agg && agg.InnerExceptions.Any(ie =>
                ie.Message.Contains("Arg_TimeoutException"));
            if (isTimeout)
            {
                Snackbar.Add((MarkupString)string.Format(Loc["deviceRebootTimeout"], action), Severity.Warning);
            }
            else
            {
                EventbusService.Publish(new ErrorEvent { Ex = e });
            }
        }
    }

    /// <summary>
    /// Draws the outer span and an outlined MudCard, whose body BuildCardContent supplies.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "device-reboot");
        builder.OpenComponent<MudCard>(2);
        builder.AddComponentParameter(3, "Outlined", true);
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)BuildCardContent);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Builds the card in a fixed order: header, divider, intro text, subsystem select, and Proceed
    /// button.
    /// </summary>
    private void BuildCardContent(RenderTreeBuilder card)
    {
        card.OpenComponent<MudCardHeader>(0);
        card.AddComponentParameter(1, "CardHeaderContent", (RenderFragment)(header =>
        {
            header.OpenComponent<MudText>(2);
            header.AddComponentParameter(3, "Typo", Typo.h2);
            header.AddComponentParameter(4, "ChildContent",
                (RenderFragment)(text => text.AddContent(5, Loc["deviceReboot"].Value)));
            header.CloseComponent();
        }));
        card.CloseComponent();

        card.OpenComponent<MudDivider>(6);
        card.AddComponentParameter(7, "DividerType", DividerType.Middle);
        card.CloseComponent();

        card.OpenComponent<MudCardContent>(8);
        card.AddComponentParameter(9, "Class", "d-flex flex-md-row flex-column flex-grow-1");
        card.AddComponentParameter(10, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<LabelValue>(11);
            content.AddComponentParameter(12, "Label", Loc["deviceRebootIntroMessage"].Value);
            content.AddComponentParameter(13, "DefaultValue", string.Empty);
            content.AddComponentParameter(14, "Direction", LabelValueDirection.ROW);
            content.CloseComponent();
        }));
        card.CloseComponent();

        card.OpenComponent<MudCardContent>(15);
        card.AddComponentParameter(16, "Class", "d-flex flex-md-row flex-column flex-grow-1");
        card.AddComponentParameter(17, "ChildContent", (RenderFragment)BuildActionSelect);
        card.CloseComponent();

        card.OpenComponent<MudCardContent>(18);
        card.AddComponentParameter(19, "Class", "d-flex flex-column");
        card.AddComponentParameter(20, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudButton>(21);
            content.AddComponentParameter(22, "Class", "proceed-btn");
            content.AddComponentParameter(23, "Variant", Variant.Filled);
            content.AddComponentParameter(24, "Color", Color.Primary);
            content.AddComponentParameter(25, "OnClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, OpenProceedDialog));
            // This is evaluated on each render, so the button is enabled only when rebootAction
            // holds a value at that render.
            content.AddComponentParameter(26, "Disabled", rebootAction is null);
            content.AddComponentParameter(27, "ChildContent",
                (RenderFragment)(text => text.AddContent(28, Loc["proceed"].Value)));
            content.CloseComponent();
        }));
        card.CloseComponent();
    }

    private void BuildActionSelect(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "label-value d-flex flex-column");

        builder.OpenComponent<MudText>(2);
        builder.AddComponentParameter(3, "Class", "label");
        builder.AddComponentParameter(4, "Typo", Typo.h5);
        builder.AddComponentParameter(5, "Style", "color:" + Colors.Gray.Default);
        builder.AddComponentParameter(6, "ChildContent",
            (RenderFragment)(text => text.AddContent(7, Loc["action"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<MudSelect<ResetSubsystemType?>>(8);
        builder.AddComponentParameter(9, "Clearable", true);
        builder.AddComponentParameter(10, "Class", "height-47 max-width-250");
        builder.AddComponentParameter(11, "Variant", Variant.Outlined);
        builder.AddComponentParameter(12, "AnchorOrigin", Origin.BottomCenter);
        builder.AddComponentParameter(13, "data-testid", "reboot-item");
        // Value and ValueChanged together bind the select two ways to rebootAction; choosing or
        // clearing an entry overwrites the field.
        builder.AddComponentParameter(14, "Value", rebootAction);
        builder.AddComponentParameter(15, "ValueChanged",
            EventCallback.Factory.Create<ResetSubsystemType?>(this, value => rebootAction = value));
        builder.AddComponentParameter(16, "ChildContent", (RenderFragment)(items =>
        {
            // Adds one entry per enum value, in declaration order. Each entry shows the localized
            // text keyed by the enum name, which is the same key Submit and the dialog use.
            foreach (var action in Enum.GetValues<ResetSubsystemType>())
            {
                // Reusing sequence 17 on every loop pass is allowed because the calls come from
                // the same code position each time.
                items.OpenComponent<MudSelectItem<ResetSubsystemType?>>(17);
                // The value is cast to nullable so it matches the MudSelect's ResetSubsystemType?
                // item type.
                items.AddComponentParameter(18, "Value", (ResetSubsystemType?)action);
                items.AddComponentParameter(19, "ChildContent",
                    (RenderFragment)(text => text.AddContent(20, Loc[action.ToString()].Value)));
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }
}
