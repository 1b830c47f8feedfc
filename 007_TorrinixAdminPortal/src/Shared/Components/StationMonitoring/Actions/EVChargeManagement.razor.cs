/*
 * Renders a card where an operator picks the AC or DC charger of one device, then picks a start,
 * stop or reset action allowed by that charger's current charging state, confirms it in a dialog
 * and sends it to the device service. The render tree is built by hand: BuildRenderTree wraps a
 * card whose header, introduction, selection boxes and proceed button each come from their own
 * builder method, using AddText and AddLabel as region-scoped helpers. The builders share three
 * pieces of state: the chosen charger, the chosen phase, and the transaction id read when the
 * charger changes. The proceed button stays disabled until both choices are set; the dialog it
 * opens calls Submit, which reports the outcome through the snackbar after waiting at most 15
 * seconds.
 */
namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring.Actions;

using OCPP = Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

[Authorize]
public class EVChargeManagement: SelmelixComponent, IDisposable
{
    /// <summary>
    /// Tolerance-free reference values for the DC state of charge. The introduction notes compare
    /// against them within 0.1, while the phase filter compares for exact equality.
    /// </summary>
    private const double EmptySoc = 0.0;

    private const double FullSoc = 100.0;

    /// <summary>
    /// Transaction id passed to stop and reset requests. It is refreshed on every charger
    /// selection, so it reflects the meter data at that moment rather than at submit time.
    /// </summary>
    private string _sessionIdActive;

    /// <summary>
    /// Order of this list is the order the charger items appear in the dropdown.
    /// </summary>
    private readonly List<ChargingTargetType> targetType = new() { ChargingTargetType.EVAC, ChargingTargetType.EVDC };

    /// <summary>
    /// Filled by OnInitialized from DeviceGuid and used as the target of every start, stop and
    /// reset request.
    /// </summary>
    private Guid deviceId;
    
    private bool disposed;

    /// <summary>
    /// Reference to the phase dropdown, captured during rendering. It stays null until the first
    /// render, which is why the charger change handler checks it before clearing.
    /// </summary>
    private MudSelect<PhaseMode?> mudSelectPhase;

    private ChargingTargetType? selectedChargingTarget;
    
    private PhaseMode? selectedPhase;

    [Parameter]
    public string DeviceGuid { get; set; } = string.Empty;

    [Parameter]
    public DeviceDetail Device { get; set; }

    [Parameter]
    public DeviceEnergy EnergyFlow { get; set; }

    [Inject]
    public NavigationManager NavigationManager { get; set; }

    [Parameter]
    public Action<DeviceActionEnum> ShowComponentAction { get; set; }

    [Inject]
    protected IDeviceService DeviceService { get; set; }
    
    /// <summary>
    /// Guarded by a flag so a second Dispose does nothing. The shared snackbar service is not
    /// disposed here: it outlives the component.
    /// </summary>
    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        disposed = true;
    }

    protected override void OnInitialized()
    {
        // A DeviceGuid that does not parse sends the user back to the device list and shows an
        // error message instead of rendering against an unknown device.
        if (!Guid.TryParse(DeviceGuid, out deviceId))
        {
            NavigationManager.NavigateTo("/devices");
            Snackbar.Add((MarkupString)Loc["error.badDeviceId"].ToString(), Severity.Error);
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "evcharging-management");
        builder.OpenComponent<MudCard>(2);
        builder.AddComponentParameter(3, "Outlined", true);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildCard);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Each helper call opens a region, so the sequence numbers inside it (0 to 4) are scoped to
    /// that region. Callers therefore pass a single sequence number and can reuse the helper many
    /// times in one builder.
    /// </summary>
    private static void AddText(RenderTreeBuilder builder, int sequence, Typo typo, string cssClass, string style, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Typo", typo);
        // A null class or style leaves the parameter unset, so MudText keeps its own default
        // instead of receiving null.
        if (cssClass is not null)
        {
            builder.AddComponentParameter(2, "Class", cssClass);
        }

        if (style is not null)
        {
            builder.AddComponentParameter(3, "Style", style);
        }

        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Shows a localized message as the label of a LabelValue with an empty value, laid out as a
    /// row.
    /// </summary>
    private static void AddLabel(RenderTreeBuilder builder, int sequence, string label)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<LabelValue>(0);
        builder.AddComponentParameter(1, "Class", "mb-2");
        builder.AddComponentParameter(2, "Label", label);
        builder.AddComponentParameter(3, "DefaultValue", "");
        builder.AddComponentParameter(4, "Direction", LabelValueDirection.ROW);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Sequence numbers 0 to 12 are fixed per position so the diff algorithm can match the header,
    /// divider and three content sections across renders.
    /// </summary>
    private void BuildCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudCardHeader>(0);
        builder.AddAttribute(1, "CardHeaderContent",
            (RenderFragment)(header => AddText(header, 0, Typo.h2, null, null, Loc["evChargeManagement"])));
        builder.CloseComponent();

        builder.OpenComponent<MudDivider>(2);
        builder.AddComponentParameter(3, "DividerType", DividerType.Middle);
        builder.CloseComponent();

        builder.OpenComponent<MudCardContent>(4);
        builder.AddComponentParameter(5, "Class", "d-flex flex-column flex-grow-1");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)BuildIntroduction);
        builder.CloseComponent();

        builder.OpenComponent<MudCardContent>(7);
        builder.AddComponentParameter(8, "Class", "d-flex flex-md-row flex-column flex-grow-1");
        builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildSelections);
        builder.CloseComponent();

        builder.OpenComponent<MudCardContent>(10);
        builder.AddComponentParameter(11, "Class", "d-flex flex-column");
        builder.AddAttribute(12, "ChildContent", (RenderFragment)BuildProceedButton);
        builder.CloseComponent();
    }

    private void BuildIntroduction(RenderTreeBuilder builder)
    {
        AddText(builder, 0, Typo.h5, "mb-4", null, Loc["startStopResetPhase"]);
        AddLabel(builder, 1, Loc["evChargeManagementIntroMessage"]);

        // The state-of-charge notes only appear for the DC charger and only when a value is known.
        // Example: at 0.05 the empty note shows; at 99.95 the full note shows; at 50 neither
        // shows.
        if (selectedChargingTarget == ChargingTargetType.EVDC && EnergyFlow.EvDcStateOfCharge.HasValue)
        {
            var stateOfCharge = EnergyFlow.EvDcStateOfCharge.Value;

            if (Math.Abs(stateOfCharge - EmptySoc) < 0.1)
            {
                AddLabel(builder, 2, Loc["evChargeManagementNoteSoc0"]);
            }

            if (Math.Abs(stateOfCharge - FullSoc) < 0.1)
            {
                AddLabel(builder, 3, Loc["evChargeManagementNoteSoc100"]);
            }
        }
    }

    private void BuildSelections(RenderTreeBuilder builder)
    {
        // Both captions share this gray style so they read as labels rather than headings.
        var labelStyle = "color:" + Colors.Gray.Default;

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "label-value d-flex flex-column");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "d-flex flex-row flex-wrap");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "d-flex flex-column mt-4 mr-8");
        AddText(builder, 6, Typo.h5, "label", labelStyle, Loc["charger"]);
        builder.OpenComponent<MudSelect<ChargingTargetType?>>(7);
        builder.AddComponentParameter(8, "id", "chargingTagetTypeSelect");
        builder.AddComponentParameter(9, "Clearable", true);
        builder.AddComponentParameter(10, "Class", "height-47 width-250");
        builder.AddComponentParameter(11, "Variant", Variant.Outlined);
        builder.AddComponentParameter(12, "AnchorOrigin", Origin.BottomCenter);
        // Only ValueChanged is bound on the charger box, without Value, so the box keeps its own
        // displayed selection. Every change runs OnChargerSelectionChangedAsync, which also resets
        // the phase.
        builder.AddComponentParameter(13, "ValueChanged",
            EventCallback.Factory.Create<ChargingTargetType?>(this, OnChargerSelectionChangedAsync));
        builder.AddAttribute(14, "ChildContent", (RenderFragment)BuildChargerItems);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "d-flex flex-column mt-4");
        AddText(builder, 17, Typo.h5, "label", labelStyle, Loc["session"]);
        builder.OpenComponent<MudSelect<PhaseMode?>>(18);
        builder.AddComponentParameter(19, "id", "phaseModeSelect");
        builder.AddComponentParameter(20, "Clearable", true);
        builder.AddComponentParameter(21, "Class", "height-47 width-250");
        builder.AddComponentParameter(22, "Variant", Variant.Outlined);
        builder.AddComponentParameter(23, "AnchorOrigin", Origin.BottomCenter);
        // Phases depend on the chosen charger, so the phase box stays disabled until a charger is
        // picked.
        builder.AddComponentParameter(24, "Disabled", !selectedChargingTarget.HasValue);
        builder.AddComponentParameter(25, "Value", selectedPhase);
        builder.AddComponentParameter(26, "ValueChanged",
            EventCallback.Factory.Create<PhaseMode?>(this, value => { selectedPhase = value; }));
        builder.AddAttribute(27, "ChildContent", (RenderFragment)BuildPhaseItems);
        builder.AddComponentReferenceCapture(28, component => mudSelectPhase = (MudSelect<PhaseMode?>)component);
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// An item is disabled when CheckIsEVConnected returns true for it, so the operator can only
    /// pick a charger whose session the device reports as on.
    /// </summary>
    private void BuildChargerItems(RenderTreeBuilder builder)
    {
        foreach (var charger in targetType)
        {
            builder.OpenComponent<MudSelectItem<ChargingTargetType?>>(0);
            builder.AddComponentParameter(1, "Value", (ChargingTargetType?)charger);
            builder.AddComponentParameter(2, "Disabled", CheckIsEVConnected(charger));
            builder.AddAttribute(3, "ChildContent",
                (RenderFragment)(content => content.AddContent(0, Loc[charger.ToString()].Value)));
            builder.CloseComponent();
        }
    }

    private void BuildPhaseItems(RenderTreeBuilder builder)
    {
        // Walks every PhaseMode value and keeps only those IsActiveSession allows. Adding a new
        // enum member makes it appear wherever the filter falls through to true.
        foreach (PhaseMode session in Enum.GetValues(typeof(PhaseMode)))
        {
            if (!IsActiveSession(session))
            {
                continue;
            }

            builder.OpenComponent<MudSelectItem<PhaseMode?>>(0);
            builder.AddComponentParameter(1, "Value", (PhaseMode?)session);
            builder.AddAttribute(2, "ChildContent",
                (RenderFragment)(content => content.AddContent(0, Loc[session.ToString()].Value)));
            builder.CloseComponent();
        }
    }

    private void BuildProceedButton(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudButton>(0);
        builder.AddComponentParameter(1, "Class", "proceed-btn");
        builder.AddComponentParameter(2, "Variant", Variant.Filled);
        builder.AddComponentParameter(3, "Color", Color.Primary);
        builder.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenProceedDialog));
        // Both selections are required; clearing either one disables the button again.
        builder.AddComponentParameter(5, "Disabled", !selectedChargingTarget.HasValue || !selectedPhase.HasValue);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(content => content.AddContent(0, Loc["proceed"].Value)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Returns the negation of "session on". AC is judged by the AC charging state alone. DC, and
    /// any other target, needs both an active DC session and an online device; an offline device
    /// makes the DC item disabled even with a session running.
    /// </summary>
    private bool CheckIsEVConnected(ChargingTargetType chargingTargetType)
    {
        return !(chargingTargetType switch
        {
            ChargingTargetType.EVAC => EnergyFlow.EvAcChargingState.IsSessionOn(),
            _ => EnergyFlow.EvDcChargingState.IsSessionOn() && Device.Status.IsOnline()
        });
    }

    /// <summary>
    /// Decides which phases a charger offers from its charging state. Without a charger, with a
    /// null state, or with a state not listed below, the switch breaks out and every phase is
    /// allowed.
    /// </summary>
    private bool IsActiveSession(PhaseMode phase)
    {
        if (selectedChargingTarget is not null)
        {
            switch (selectedChargingTarget)
            {
                // The AC charger only knows charging: Not charging offers start charging, and
                // Charging offers stop or reset charging.
                case ChargingTargetType.EVAC when EnergyFlow.EvAcChargingState is not null:
                    switch (EnergyFlow.EvAcChargingState)
                    {
                        case Torrinix.Actors.Devices.Selmelix.Components.ChargingState.NotCharging:
                            return phase == PhaseMode.START_CHARGING;
                        case Torrinix.Actors.Devices.Selmelix.Components.ChargingState.Charging:
                            return phase == PhaseMode.STOP_CHARGING || phase == PhaseMode.RESET_CHARGING;
                    }
                    break;
                case ChargingTargetType.EVDC when EnergyFlow.EvDcChargingState is not null:
                    switch (EnergyFlow.EvDcChargingState)
                    {
                        case Torrinix.Actors.Devices.Selmelix.Components.ChargingState.NotCharging:
                            // From not charging, the DC charger can begin any of its three modes:
                            // charging, discharging or supercharging.
                            switch (phase)
                            {
                                case PhaseMode.START_CHARGING:
                                case PhaseMode.START_DISCHARGING:
                                    return true;
                                default:
                                    return phase == PhaseMode.START_SUPERCHARGING;
                            }
                        case Torrinix.Actors.Devices.Selmelix.Components.ChargingState.Charging:
                            // Because && binds tighter than ||, stop is always offered, while
                            // reset is offered only when the state of charge is not exactly 100.
                            // An unknown (null) state of charge also counts as not 100, so reset
                            // is shown.
                            return phase == PhaseMode.STOP_CHARGING || phase == PhaseMode.RESET_CHARGING && EnergyFlow.EvDcStateOfCharge != FullSoc;
                        case Torrinix.Actors.Devices.Selmelix.Components.ChargingState.Discharging:
                            // Reset discharging needs the state of charge to be exactly 0. A null
                            // value or 0.05 hides it, while stop discharging always shows.
                            return phase == PhaseMode.STOP_DISCHARGING || phase == PhaseMode.RESET_DISCHARGING && EnergyFlow.EvDcStateOfCharge == EmptySoc;
                        case Torrinix.Actors.Devices.Selmelix.Components.ChargingState.Supercharging:
                            // Follows the same pattern as charging: stop is always offered, and
                            // reset only when the state of charge is not exactly 100.
                            return phase == PhaseMode.STOP_SUPERCHARGING || phase == PhaseMode.RESET_SUPERCHARGING && EnergyFlow.EvDcStateOfCharge != FullSoc;
                    }
                    break;
            }
        }
        return true;
    }

    /// <summary>
    /// Groups the three supercharging phases. Submit uses it to refuse supercharging on the AC
    /// charger.
    /// </summary>
    private bool IsSuperChargingPhaseMode(PhaseMode phaseMode)
    {
        return phaseMode switch
        {
            PhaseMode.START_SUPERCHARGING or PhaseMode.STOP_SUPERCHARGING or PhaseMode.RESET_SUPERCHARGING => true,
            _ => false
        };
    }

    private async Task OnChargerSelectionChangedAsync(ChargingTargetType? value)
    {
        // Changing the charger invalidates the previous phase choice, because the allowed phases
        // differ per charger and state. The phase is reset in the field and cleared in the
        // dropdown.
        selectedChargingTarget = value;
        selectedPhase = null;

        if (mudSelectPhase is not null)
        {
            await mudSelectPhase.Clear();
        }

        // The session id used by stop and reset is read at selection time: DC uses the DC
        // transaction and AC, or a cleared selection, the AC one. If the meter map lacks
        // that key the indexer throws here.
        _sessionIdActive = Device.LatestMeterValueOfTransaction[
            selectedChargingTarget.GetValueOrDefault() is ChargingTargetType.EVDC
                ? TransactionType.DC : TransactionType.AC]
            .TransactionId;
    }

    private void OpenProceedDialog()
    {
        // The title joins the localized charger and phase names. The button guarantees both are
        // set when the dialog opens.
        var title = $"{Loc[selectedChargingTarget.ToString()]}, {Loc[selectedPhase.ToString()]}";
        // Start, stop and reset variants of all three modes share one confirmation text per
        // action. Any other value gives an empty label.
        var confirmationLabel = selectedPhase switch
        {
            PhaseMode.START_CHARGING or PhaseMode.START_SUPERCHARGING or PhaseMode.START_DISCHARGING => Loc["wantToStartPhase"],
            PhaseMode.STOP_CHARGING or PhaseMode.STOP_SUPERCHARGING or PhaseMode.STOP_DISCHARGING => Loc["wantToStopPhase"],
            PhaseMode.RESET_CHARGING or PhaseMode.RESET_SUPERCHARGING or PhaseMode.RESET_DISCHARGING => Loc["wantToResetPhase"],
            _ => string.Empty
        };
        // The dialog receives Submit as a plain Action, plus ShowComponentAction as its back
        // action.
        var parameters = new DialogParameters
        {
            { "BackAction", ShowComponentAction },
            { "ConfirmationLabel", confirmationLabel },
            { "Submit", (Action)Submit },
            { "Title", title }
        };

        DialogService.Show<ProceedDialog>(string.Empty, parameters, ProceedDialogOption);
    }

    /// <summary>
    /// As async void, its exceptions cannot reach the caller, so every failure has to be handled in
    /// the catch blocks below.
    /// </summary>
    private async void Submit()
    {
        // Returns silently when a selection is missing, or when a supercharging phase is paired
        // with the AC charger.
        if (selectedChargingTarget == null || selectedPhase == null ||
            (selectedChargingTarget == ChargingTargetType.EVAC && IsSuperChargingPhaseMode(selectedPhase.Value)))
        {
            return;
        }

        try
        {
            Task<OCPP.RequestStartStopStatus> response = null;

            switch (selectedPhase)
            {
                case PhaseMode.START_CHARGING:
                    response = DeviceService.StartPhaseAsync(deviceId, OCPP.ChargingModeType.Charging,
                        selectedChargingTarget.Value);
                    break;
                // Supercharging start and reset always address the DC charger, whatever target is
                // selected; the guard above already excludes AC.
                case PhaseMode.START_SUPERCHARGING:
                    response = DeviceService.StartPhaseAsync(deviceId, OCPP.ChargingModeType.Supercharging,
                        ChargingTargetType.EVDC);
                    break;
                case PhaseMode.START_DISCHARGING:
                    response = DeviceService.StartPhaseAsync(deviceId, OCPP.ChargingModeType.Discharging,
                        selectedChargingTarget.Value);
                    break;
                case PhaseMode.RESET_CHARGING:
                    response = DeviceService.ResetPhaseAsync(deviceId, OCPP.ChargingModeType.Charging,
                        selectedChargingTarget.Value, _sessionIdActive);
                    break;
                case PhaseMode.RESET_DISCHARGING:
                    response = DeviceService.ResetPhaseAsync(deviceId, OCPP.ChargingModeType.Discharging,
                        selectedChargingTarget.Value, _sessionIdActive);
                    break;
                case PhaseMode.RESET_SUPERCHARGING:
                    response = DeviceService.ResetPhaseAsync(deviceId, OCPP.ChargingModeType.Supercharging,
                        ChargingTargetType.EVDC, _sessionIdActive);
                    break;
                // All three stop phases send the same request. Only the target and the transaction
                // id read at selection time distinguish them; no charging mode is passed.
                case PhaseMode.STOP_CHARGING:
                case PhaseMode.STOP_SUPERCHARGING:
                case PhaseMode.STOP_DISCHARGING:
                    response = DeviceService.StopPhaseAsync(deviceId, selectedChargingTarget.Value, _sessionIdActive);
                    break;
            }

            // The request races a 15 second delay. If the delay finishes first, a timeout is
            // reported and the request task keeps running, but its result is never read.
            var responseTimeout = TimeSpan.FromSeconds(15);

            if (await Task.WhenAny(response, Task.Delay(responseTimeout)) == response)
            {
                // Reading Result is only reached once the request has completed. A faulted request
                // throws an AggregateException here, which the catch filters below inspect.
                switch (response.Result)
                {
                    // Accepted reports success, Rejected a warning, and any other status an error.
                    // All messages are built from the localized charger and phase names.
                    case OCPP.RequestStartStopStatus.Accepted:
                        Snackbar.Add((MarkupString)$"{Loc[selectedChargingTarget.ToString()]} {Loc[selectedPhase.ToString()]} {Loc["accepted"]}",
                            Severity.Success);
                        break;
                    case OCPP.RequestStartStopStatus.Rejected:
                        Snackbar.Add((MarkupString)$"{Loc[selectedChargingTarget.ToString()]} {Loc[selectedPhase.ToString()]} {Loc["rejected"]}",
                            Severity.Warning);
                        break;
                    default:
                        Snackbar.Add((MarkupString)$"{Loc[selectedChargingTarget.ToString()]} {Loc[selectedPhase.ToString()]} {Loc["error"]}",
                            Severity.Error);
                        break;
                }
            }
            else
            {
                Snackbar.Add((MarkupString)$"{Loc[selectedChargingTarget.ToString()]} {Loc[selectedPhase.ToString()]} {Loc["timedout"]}",
                    Severity.Warning);
            }
        }
        catch (Exception e) when (e is AggregateException { InnerExceptions: var innerExceptions } && innerExceptions.Any(ie => ie.Message.Contains("Arg_TimeoutException")))
        {
            Snackbar.Add((MarkupString)$"{Loc[selectedChargingTarget.ToString()]} {Loc[selectedPhase.ToString()]} {Loc["timedout"]}",
                Severity.Warning);
        }
        catch (Exception e)
        {
            // Any other failure is published as an error event on the event bus instead of being
            // shown in the snackbar.
            EventbusService.Publish(new ErrorEvent { Ex = e });
        }
    }
}
