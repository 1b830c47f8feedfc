/*
 * Renders a digital-twin control card for one device, with an on/off switch and state-of-charge
 * slider for each charger entry, a slider for the ESS and an on/off switch for the grid, then
 * sends the user's edits to the device service. The state loaded from the service is kept as a
 * baseline (previousStates, previousSOC), and the user edits a copy (currentStates, currentSOC).
 * The send button is enabled only while the device is online and the copy differs from the
 * baseline. ChangeStateAsync sends only the parts that changed and waits at most 15 seconds. A
 * complete response becomes the new baseline through ResetSendButtonAndStatesAsync and
 * LoadDataAsync.
 */
namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceControl;

using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

public class DigitalTwinBehavior : SelmelixComponent
{
    /// <summary>
    /// Inline SVG for a switch in the on position: a coloured track with the white knob drawn on
    /// the right. It differs from SwitchOffIcon only in track colour and knob position.
    /// </summary>
    private const string SwitchOnIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"100%\" height=\"100%\" viewBox=\"0 0 40 24\" fill=\"none\">\r\n<path d=\"M0.75 12C0.75 5.7868 5.7868 0.75 12 0.75H28C34.2132 0.75 39.25 5.7868 39.25 12C39.25 18.2132 34.2132 23.25 28 23.25H12C5.7868 23.25 0.75 18.2132 0.75 12Z\" fill=\"#0E69A4\" stroke=\"#0E69A4\" stroke-width=\"1.5\"/>\r\n<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M27.9804 22.8388C34.0447 22.8388 38.9608 17.9861 38.9608 12.0001C38.9608 6.01403 34.0447 1.16138 27.9804 1.16138C21.9161 1.16138 17 6.01403 17 12.0001C17 17.9861 21.9161 22.8388 27.9804 22.8388Z\" fill=\"white\" stroke=\"black\" stroke-opacity=\"0.101987\" stroke-width=\"0.5\"/>\r\n</svg>";
    private const string SwitchOffIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"100%\" height=\"100%\" viewBox=\"0 0 40 24\" fill=\"none\">\r\n<path d=\"M0.75 12C0.75 5.7868 5.7868 0.75 12 0.75H28C34.2132 0.75 39.25 5.7868 39.25 12C39.25 18.2132 34.2132 23.25 28 23.25H12C5.7868 23.25 0.75 18.2132 0.75 12Z\" fill=\"#777A7F\" stroke=\"#777A7F\" stroke-width=\"1.5\"/>\r\n<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.001 22.8388C18.0653 22.8388 22.9814 17.9861 22.9814 12.0001C22.9814 6.01403 18.0653 1.16138 12.001 1.16138C5.93672 1.16138 1.02063 6.01403 1.02063 12.0001C1.02063 17.9861 5.93672 22.8388 12.001 22.8388Z\" fill=\"white\" stroke=\"black\" stroke-opacity=\"0.101987\" stroke-width=\"0.5\"/>\r\n</svg>";

    [Parameter]
    public DeviceDetail DeviceDetail { get; set; } = new();
    [Parameter]
    public Guid DeviceId { get; set; } = Guid.Empty;
    [Parameter]
    public bool IsAcConfiged { get; set; }
    [Parameter]
    public bool IsDcConfiged { get; set; }
    /// <summary>
    /// Read on every render and on every check of CanSend or CanSetSOC, so an offline status
    /// disables the switches, the sliders and sending without any extra state.
    /// </summary>
    public bool IsDevicOffline => DeviceDetail.Status.IsOffline();
    /// <summary>
    /// Starts true and is set false in both exit paths of OnInitializedAsync. OnLoadingDone fires
    /// right after it changes.
    /// </summary>
    public bool IsLoading { get; set; } = true;
    [Parameter]
    public Action? OnLoadingDone { get; set; }
    [Inject]
    protected IDeviceService? DeviceService { get; set; }

    /// <summary>
    /// Sending is allowed once a switch differs from the baseline or any slider value differs at
    /// all. The dictionaries are compared as ordered key/value sequences with exact equality, so
    /// moving a slider and moving it back re-disables the button.
    /// </summary>
    private bool CanSend => !IsDevicOffline &&
        (!currentStates.SetEquals(previousStates) || !currentSOC.SequenceEqual(previousSOC));
    /// <summary>
    /// The values being edited. The slider ValueChanged callbacks write them directly. SwitchOnOff
    /// zeroes them or restores them from previousSOC. PSPGrid has no entry here.
    /// </summary>
    private Dictionary<DigitalTwinBehaviorSubset, double> currentSOC = new()
    {
        {DigitalTwinBehaviorSubset.ACCharger, 0 },
        {DigitalTwinBehaviorSubset.DCCharger, 0 },
        {DigitalTwinBehaviorSubset.ESS, 0 }
    };
    /// <summary>
    /// The switches being edited. It is replaced by a copy of previousStates in LoadDataAsync, so
    /// toggling never alters the baseline.
    /// </summary>
    private HashSet<DigitalTwinBehaviorSubset> currentStates = [];
    /// <summary>
    /// True while a send is in flight. The renderer uses it to disable switches and sliders and to
    /// show the button's loading state.
    /// </summary>
    private bool IsProcessing { get; set; }
    /// <summary>
    /// The SOC values last loaded from the service, rounded to whole numbers by UpdateSOC. They are
    /// the baseline for IsValueChanged and the value restored when a charger is switched back on.
    /// </summary>
    private Dictionary<DigitalTwinBehaviorSubset, double> previousSOC = new()
    {
        {DigitalTwinBehaviorSubset.ACCharger, 0 },
        {DigitalTwinBehaviorSubset.DCCharger, 0 },
        {DigitalTwinBehaviorSubset.ESS, 0 }
    };
    /// <summary>
    /// Subsets active in the last loaded state. LoadDataAsync only adds to it, so any reload must
    /// clear it first, as ResetSendButtonAndStatesAsync does.
    /// </summary>
    private HashSet<DigitalTwinBehaviorSubset> previousStates = [];

    /// <summary>
    /// Fills DeviceDetail when needed, then loads the twin state only for an online device. An
    /// offline device keeps the initial empty states and zero SOC. OnLoadingDone is invoked in both
    /// cases so the parent can stop its own loading indicator.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (string.IsNullOrEmpty(DeviceDetail.SerialNumber))
        {
            DeviceDetail = await DeviceService.GetDeviceDetailsAsync(DeviceId, "en");
        }

        if (IsDevicOffline)
        {
            IsLoading = false;
            OnLoadingDone?.Invoke();
            return;
        }

        await LoadDataAsync();
        IsLoading = false;
        OnLoadingDone?.Invoke();
    }

    /// <summary>
    /// A slider is editable only while its subset is switched on in the edited state. Turning a
    /// charger off therefore locks its slider at 0.
    /// </summary>
    private bool CanSetSOC(DigitalTwinBehaviorSubset subset) => !IsDevicOffline && currentStates.Contains(subset);

    /// <summary>
    /// Builds a partial state from the edits and sends it. Task.WhenAny races the call against a
    /// 15-second delay; the delay does not cancel the call, so a late reply is ignored. If the call
    /// faulted, reading response.Result throws an AggregateException, which the catch block
    /// receives. The success message and the reload happen only when the reply has all four parts.
    /// If any part is null, nothing is shown and the edits stay pending.
    /// </summary>
    private async Task ChangeStateAsync()
    {
        IsProcessing = true;
        DigitalTwinState state = ConvertToDigitalTwinState();

        try
        {
            var response = DeviceService.AlterDigitalTwinStateAsync(DeviceId, state);
            if (await Task.WhenAny(response, Task.Delay(TimeSpan.FromSeconds(15))) == response)
            {
                if (response.Result.EssState != null &&
                    response.Result.EvDcTransaction != null &&
                    response.Result.EvAcTransaction != null &&
                    response.Result.IsOffGrid != null)
                {
                    Snackbar.Add((MarkupString)$"{Loc["deviceUpdated"]}", Severity.Success);
                    await ResetSendButtonAndStatesAsync(response.Result);
                }
            }
            else
            {
                Snackbar.Add((MarkupString)Loc["common.timeout.retry"].ToString(), Severity.Warning);
            }
        }
        catch (Exception ex)
        {
            // Inner exceptions whose message mentions a timeout get the same retry warning as the
            // 15-second race. Any other aggregate failure is published as an ErrorEvent on the
            // event bus.
            if (ex is AggregateException aggregateException)
            {
                if (aggregateException.InnerExceptions.Any(ie => ie.Message.Contains("Arg_TimeoutException")))
                {
                    Snackbar.Add((MarkupString)Loc["common.timeout.retry"].ToString(), Severity.Warning);
                }
                else
                {
                    EventbusService.Publish(new ErrorEvent() { Ex = ex });
                }
            }
        }
        finally
        {
            // Runs on every path, including a timeout, so the switches, sliders and button become
            // usable again.
            IsProcessing = false;
        }
    }

    /// <summary>
    /// Includes a subset only when it was toggled or its SOC moved more than 0.01 from the
    /// baseline; other parts stay null. For example, if the AC charger is switched on and its
    /// slider is restored to a stored value of 60, then evAC becomes (true, 60), and evDC and ess
    /// stay null when untouched.
    /// </summary>
    private DigitalTwinState ConvertToDigitalTwinState()
    {
        IDigitalTwinTransactionState? evAC = null;
        IDigitalTwinTransactionState? evDC = null;
        IDigitalTwinEssState? ess = null;
        bool? essState = null;

        if (IsOnOffSwitch(DigitalTwinBehaviorSubset.ACCharger) || IsValueChanged(DigitalTwinBehaviorSubset.ACCharger))
        {
            evAC = new DigitalTwinTransactionState(
                currentStates.Contains(DigitalTwinBehaviorSubset.ACCharger),
                currentSOC[DigitalTwinBehaviorSubset.ACCharger]);
        }
        if (IsOnOffSwitch(DigitalTwinBehaviorSubset.DCCharger) || IsValueChanged(DigitalTwinBehaviorSubset.DCCharger))
        {
            evDC = new DigitalTwinTransactionState(
                currentStates.Contains(DigitalTwinBehaviorSubset.DCCharger),
                currentSOC[DigitalTwinBehaviorSubset.DCCharger]);
        }
        // The grid part is sent only when its switch was toggled. It is the inverse of the grid
        // switch, mirroring LoadDataAsync, which turns the switch on when IsOffGrid is false.
        if (IsOnOffSwitch(DigitalTwinBehaviorSubset.PSPGrid))
        {
            essState = !currentStates.Contains(DigitalTwinBehaviorSubset.PSPGrid);                               
        }
        // The ESS has no switch here, so only a slider change includes it, always sent with
        // ChargingState.NotActive and the edited SOC.
        if (IsValueChanged(DigitalTwinBehaviorSubset.ESS))
        {
            ess = new DigitalTwinEssState(Actors.Devices.Selmelix.Components.ChargingState.NotActive,currentSOC[DigitalTwinBehaviorSubset.ESS]);
        }

        return new DigitalTwinState(ess, evAC, evDC, essState);
    }

    /// <summary>
    /// True when the edited on/off state differs from the baseline, in either direction.
    /// </summary>
    private bool IsOnOffSwitch(DigitalTwinBehaviorSubset subset) => previousStates.Contains(subset) != currentStates.Contains(subset);

    /// <summary>
    /// Drives the switch icon and the Connected/Disconnected or on/off label, so an offline device
    /// always shows off.
    /// </summary>
    private bool IsOnOrConnected(DigitalTwinBehaviorSubset item) => currentStates.Contains(item) && !IsDevicOffline;

    /// <summary>
    /// Every subset other than ACCharger maps to IsDcConfiged. This method is only called for the
    /// charger rows.
    /// </summary>
    private bool IsConfiged(DigitalTwinBehaviorSubset item) =>
        item == DigitalTwinBehaviorSubset.ACCharger ?
        IsAcConfiged :
        IsDcConfiged;

    /// <summary>
    /// Uses a 0.01 tolerance rather than exact equality. For example, a baseline of 40 and a slider
    /// value of 40.005 counts as unchanged, while 40.02 counts as changed.
    /// </summary>
    private bool IsValueChanged(DigitalTwinBehaviorSubset subset) => Math.Abs(currentSOC[subset] - previousSOC[subset]) > 0.01;

    /// <summary>
    /// Takes a state already in hand (the send response) or fetches one from the service when none
    /// is given. It maps the state onto the switch baseline, then copies the baseline into the
    /// edited sets so the send button starts disabled. A null state from the service leaves every
    /// switch off and every SOC at 0.
    /// </summary>
    private async Task LoadDataAsync(DigitalTwinState? states = null)
    {
        if (states == null)
        {
            states = await DeviceService.GetDigitalTwinStateAsync(DeviceId);
        }

        if (states?.EvDcTransaction?.IsActive == true)
        {
            previousStates.Add(DigitalTwinBehaviorSubset.DCCharger);
        }
        if (states?.EvAcTransaction?.IsActive == true)
        {
            previousStates.Add(DigitalTwinBehaviorSubset.ACCharger);
        }
        // The grid switch is on only when IsOffGrid is explicitly false. A null IsOffGrid leaves
        // it off.
        if (states?.IsOffGrid == false)
        {
            previousStates.Add(DigitalTwinBehaviorSubset.PSPGrid);
        }

        // The ESS counts as on when its charging state reports an active session. That on state is
        // what enables the ESS slider in CanSetSOC.
        if (states?.EssState?.ChargingState.IsSessionOn() == true)
        {
            previousStates.Add(DigitalTwinBehaviorSubset.ESS);
        }

        // Copied rather than shared, so edits in currentStates never change previousStates and
        // CanSend can compare the two.
        currentStates = previousStates.DeepCopy();

        // SOC is loaded after the switches, and the edited values are then copied from the fresh
        // baseline.
        UpdateSOC(states);
        currentSOC = previousSOC.DeepCopy();
    }

    /// <summary>
    /// Clearing is required because LoadDataAsync only adds to previousStates. Without it, a subset
    /// that was switched off would stay in the baseline from the earlier load.
    /// </summary>
    private async Task ResetSendButtonAndStatesAsync(DigitalTwinState state)
    {
        previousStates.Clear();
        await LoadDataAsync(state);
    }

    /// <summary>
    /// Toggles a subset in the edited set only. Switching off sets its SOC to 0, and switching back
    /// on restores the loaded value, so an off-then-on sequence cancels out in CanSend. PSPGrid has
    /// no SOC entry, which is why the key is checked first.
    /// </summary>
    private void SwitchOnOff(DigitalTwinBehaviorSubset dtBehavior)
    {
        if (currentStates.Contains(dtBehavior))
        {
            currentStates.Remove(dtBehavior);

            if (currentSOC.ContainsKey(dtBehavior))
            {
                currentSOC[dtBehavior] = 0;
            }
        }
        else
        {
            currentStates.Add(dtBehavior);
            if (currentSOC.ContainsKey(dtBehavior))
            {
                currentSOC[dtBehavior] = previousSOC[dtBehavior];
            }
        }
    }

    /// <summary>
    /// Missing parts count as 0. Math.Round uses round-half-to-even, so 42.5 becomes 42 and 43.5
    /// becomes 44.
    /// </summary>
    private void UpdateSOC(DigitalTwinState? states)
    {
        previousSOC[DigitalTwinBehaviorSubset.ACCharger] = Math.Round(states?.EvAcTransaction?.SoC ?? 0);
        previousSOC[DigitalTwinBehaviorSubset.DCCharger] = Math.Round(states?.EvDcTransaction?.SoC ?? 0);
        previousSOC[DigitalTwinBehaviorSubset.ESS] = Math.Round(states?.EssState?.SoC ?? 0);
    }

    /// <summary>
    /// Builds the card in code: a title header, a divider, a grid of subset rows, and an action
    /// area with the send button. Parameters are re-evaluated on every render, so button and switch
    /// states follow CanSend, IsProcessing and the edited sets.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "dt-behavior");
        builder.OpenComponent<MudCard>(2);
        builder.AddComponentParameter(3, "Elevation", 0);
        builder.AddComponentParameter(4, "Class", "pa-1 mud-paper-outlined dt-behavior-card");
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<MudCardHeader>(6);
            card.AddComponentParameter(7, "Class", "my-2 mx-1");
            card.AddComponentParameter(8, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudText>(9);
                header.AddComponentParameter(10, "Typo", Typo.h3);
                header.AddComponentParameter(11, "Style", "color: #19181A");
                header.AddComponentParameter(12, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(13, Loc["dtcontrol.dtBehavior.title"].Value)));
                header.CloseComponent();
            }));
            card.CloseComponent();

            card.OpenComponent<MudDivider>(14);
            card.AddComponentParameter(15, "DividerType", DividerType.Middle);
            card.AddComponentParameter(16, "Style", "border-color:#CBCBCB;");
            card.CloseComponent();

            card.OpenComponent<MudCardContent>(17);
            card.AddComponentParameter(18, "Class", "dt-behavior-content pa-5");
            card.AddComponentParameter(19, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudGrid>(20);
                content.AddComponentParameter(21, "ChildContent", (RenderFragment)(grid =>
                {
                    // Each enum value ordered before ESS is drawn as a charger row. Every such
                    // value is used as a key into currentSOC by its slider, so it needs an entry
                    // there.
                    foreach (var item in Enum.GetValues<DigitalTwinBehaviorSubset>().Where(r => r < DigitalTwinBehaviorSubset.ESS))
                    {
                        RenderChargerItem(grid, item);
                    }

                    RenderEssItem(grid);
                    RenderGridItem(grid);
                }));
                content.CloseComponent();
            }));
            card.CloseComponent();

            card.OpenComponent<MudCardActions>(22);
            card.AddComponentParameter(23, "Class", "justify-end pa-5");
            card.AddComponentParameter(24, "ChildContent", (RenderFragment)(actions =>
            {
                actions.OpenComponent<MyProgressButton>(25);
                // Disabled unless CanSend holds. While IsProcessing is true, the button shows
                // LoadingText instead.
                actions.AddComponentParameter(26, "Disabled", !CanSend);
                actions.AddComponentParameter(27, "Class", "px-5 py-2");
                actions.AddComponentParameter(28, "Loading", IsProcessing);
                actions.AddComponentParameter(29, "Color", Color.Primary);
                actions.AddComponentParameter(30, "Variant", Variant.Filled);
                // Clicks run ChangeStateAsync through an EventCallback bound to this component, so
                // Blazor re-renders after the send finishes.
                actions.AddComponentParameter(31, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeStateAsync()));
                actions.AddComponentParameter(32, "LoadingText", Loc["dtControl.dtBehavior.sending"].Value);
                actions.AddComponentParameter(33, "data-testid", "behavior-send-btn-id");
                actions.AddComponentParameter(34, "ChildContent", (RenderFragment)(button =>
                {
                    button.OpenComponent<MudText>(35);
                    button.AddComponentParameter(36, "Typo", Typo.h3);
                    button.AddComponentParameter(37, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(38, Loc["dtControl.dtBehavior.send"].Value)));
                    button.CloseComponent();
                }));
                actions.CloseComponent();
            }));
            card.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// One row per charger: a title, a switch with its status text, and an SOC slider from 0 to
    /// 100. Localisation keys are built from the enum name, so renaming an enum value needs
    /// matching resource keys.
    /// </summary>
    private void RenderChargerItem(RenderTreeBuilder grid, DigitalTwinBehaviorSubset item)
    {
        grid.OpenComponent<MudItem>(0);
        grid.AddComponentParameter(1, "Style", "width: 100%;");
        grid.AddComponentParameter(2, "Class", "pb-0");
        grid.AddComponentParameter(3, "ChildContent", (RenderFragment)(cell =>
        {
            cell.OpenComponent<MudText>(4);
            cell.AddComponentParameter(5, "Typo", Typo.h3);
            cell.AddComponentParameter(6, "Class", "subset");
            cell.AddComponentParameter(7, "ChildContent", (RenderFragment)(text =>
                text.AddContent(8, Loc["dtBehavior_" + item.ToString()].Value)));
            cell.CloseComponent();

            cell.OpenComponent<MudStack>(9);
            cell.AddComponentParameter(10, "AlignItems", (AlignItems?)AlignItems.Center);
            cell.AddComponentParameter(11, "Justify", (Justify?)Justify.SpaceBetween);
            cell.AddComponentParameter(12, "Row", true);
            cell.AddComponentParameter(13, "ChildContent", (RenderFragment)(row =>
            {
                row.OpenComponent<MudStack>(14);
                row.AddComponentParameter(15, "Style", "width:30%;");
                row.AddComponentParameter(16, "AlignItems", (AlignItems?)AlignItems.Start);
                row.AddComponentParameter(17, "Spacing", 0);
                row.AddComponentParameter(18, "Row", false);
                row.AddComponentParameter(19, "ChildContent", (RenderFragment)(switchStack =>
                {
                    switchStack.OpenComponent<MudIconButton>(20);
                    switchStack.AddComponentParameter(21, "Class", "switch-btn pa-0");
                    // The switch is blocked while offline, while a send is running, or when the
                    // matching AC or DC configuration flag is false.
                    switchStack.AddComponentParameter(22, "Disabled", IsDevicOffline || IsProcessing || !IsConfiged(item));
                    switchStack.AddComponentParameter(23, "Size", Size.Large);
                    switchStack.AddComponentParameter(24, "Icon", IsOnOrConnected(item) ? SwitchOnIcon : SwitchOffIcon);
                    switchStack.AddComponentParameter(25, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SwitchOnOff(item)));
                    switchStack.AddComponentParameter(26, "data-testid", "switch-" + item.ToString() + "-id");
                    switchStack.CloseComponent();

                    switchStack.OpenComponent<MudText>(27);
                    switchStack.AddComponentParameter(28, "Typo", Typo.body2);
                    switchStack.AddComponentParameter(29, "Class", "state-of-config");
                    // An unconfigured charger always reads as not installed, whatever its on/off
                    // state.
                    switchStack.AddComponentParameter(30, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(31, (IsConfiged(item)
                            ? (IsOnOrConnected(item) ? Loc["Connected"] : Loc["Disconnected"])
                            : Loc["common.notInstalled"]).Value)));
                    switchStack.CloseComponent();
                }));
                row.CloseComponent();

                row.OpenComponent<MudStack>(32);
                row.AddComponentParameter(33, "Class", "dt-slider");
                row.AddComponentParameter(34, "AlignItems", (AlignItems?)AlignItems.Center);
                row.AddComponentParameter(35, "Spacing", 0);
                row.AddComponentParameter(36, "Row", false);
                row.AddComponentParameter(37, "ChildContent", (RenderFragment)(sliderStack =>
                {
                    sliderStack.OpenComponent<MudSlider<double>>(38);
                    sliderStack.AddComponentParameter(39, "Class", CanSetSOC(item) ? "slider-enable" : string.Empty);
                    sliderStack.AddComponentParameter(40, "data-testid", "soc-" + item.ToString() + "-id");
                    sliderStack.AddComponentParameter(41, "Disabled", !CanSetSOC(item) || IsProcessing);
                    sliderStack.AddComponentParameter(42, "Min", 0d);
                    sliderStack.AddComponentParameter(43, "Max", 100d);
                    sliderStack.AddComponentParameter(44, "Size", Size.Medium);
                    sliderStack.AddComponentParameter(45, "Style", "width:100%;");
                    sliderStack.AddComponentParameter(46, "Color", Color.Primary);
                    sliderStack.AddComponentParameter(47, "ValueLabel", true);
                    sliderStack.AddComponentParameter(48, "Variant", Variant.Filled);
                    sliderStack.AddComponentParameter(49, "Value", currentSOC[item]);
                    // Writes the slider value straight into currentSOC, which may enable the send
                    // button on the next render.
                    sliderStack.AddComponentParameter(50, "ValueChanged", EventCallback.Factory.Create<double>(this, value => { currentSOC[item] = value; }));
                    sliderStack.CloseComponent();

                    sliderStack.OpenComponent<MudText>(51);
                    sliderStack.AddComponentParameter(52, "Typo", Typo.h5);
                    sliderStack.AddComponentParameter(53, "Class", "state-of-charge");
                    sliderStack.AddComponentParameter(54, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(55, Loc["dtBehavior_" + item.ToString() + "_state"].Value)));
                    sliderStack.CloseComponent();
                }));
                row.CloseComponent();
            }));
            cell.CloseComponent();
        }));
        grid.CloseComponent();
    }

    /// <summary>
    /// The ESS row has only a slider. Its enabled state comes from the loaded charging session,
    /// since no switch here changes ESS membership in currentStates.
    /// </summary>
    private void RenderEssItem(RenderTreeBuilder grid)
    {
        grid.OpenComponent<MudItem>(0);
        grid.AddComponentParameter(1, "Style", "width: 100%;");
        grid.AddComponentParameter(2, "Class", "pt-5");
        grid.AddComponentParameter(3, "ChildContent", (RenderFragment)(cell =>
        {
            cell.OpenComponent<MudText>(4);
            cell.AddComponentParameter(5, "Typo", Typo.h3);
            cell.AddComponentParameter(6, "Class", "subset");
            cell.AddComponentParameter(7, "ChildContent", (RenderFragment)(text =>
                text.AddContent(8, Loc["dtBehavior_ESS"].Value)));
            cell.CloseComponent();

            cell.OpenComponent<MudStack>(9);
            cell.AddComponentParameter(10, "AlignItems", (AlignItems?)AlignItems.Center);
            cell.AddComponentParameter(11, "Justify", (Justify?)Justify.FlexEnd);
            cell.AddComponentParameter(12, "Row", true);
            cell.AddComponentParameter(13, "ChildContent", (RenderFragment)(row =>
            {
                row.OpenComponent<MudStack>(14);
                row.AddComponentParameter(15, "Class", "dt-slider");
                row.AddComponentParameter(16, "AlignItems", (AlignItems?)AlignItems.Center);
                row.AddComponentParameter(17, "Spacing", 0);
                row.AddComponentParameter(18, "Row", false);
                row.AddComponentParameter(19, "ChildContent", (RenderFragment)(sliderStack =>
                {
                    sliderStack.OpenComponent<MudSlider<double>>(20);
                    sliderStack.AddComponentParameter(21, "Class", CanSetSOC(DigitalTwinBehaviorSubset.ESS) ? "slider-enable" : string.Empty);
                    sliderStack.AddComponentParameter(22, "Disabled", !CanSetSOC(DigitalTwinBehaviorSubset.ESS) || IsProcessing);
                    sliderStack.AddComponentParameter(23, "Style", "width:100%");
                    sliderStack.AddComponentParameter(24, "Min", 0d);
                    sliderStack.AddComponentParameter(25, "Max", 100d);
                    sliderStack.AddComponentParameter(26, "Size", Size.Medium);
                    sliderStack.AddComponentParameter(27, "Color", Color.Primary);
                    sliderStack.AddComponentParameter(28, "ValueLabel", true);
                    sliderStack.AddComponentParameter(29, "Variant", Variant.Filled);
                    sliderStack.AddComponentParameter(30, "data-testid", "ess-slider-id");
                    sliderStack.AddComponentParameter(31, "Value", currentSOC[DigitalTwinBehaviorSubset.ESS]);
                    // As for the chargers, the ESS slider edits currentSOC directly. The value is
                    // sent only if it moves more than 0.01 from the baseline.
                    sliderStack.AddComponentParameter(32, "ValueChanged", EventCallback.Factory.Create<double>(this, value => { currentSOC[DigitalTwinBehaviorSubset.ESS] = value; }));
                    sliderStack.CloseComponent();

                    sliderStack.OpenComponent<MudText>(33);
                    sliderStack.AddComponentParameter(34, "Typo", Typo.h5);
                    sliderStack.AddComponentParameter(35, "Class", "state-of-charge");
                    sliderStack.AddComponentParameter(36, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(37, Loc["dtBehavior_" + DigitalTwinBehaviorSubset.ESS.ToString() + "_state"].Value)));
                    sliderStack.CloseComponent();
                }));
                row.CloseComponent();
            }));
            cell.CloseComponent();
        }));
        grid.CloseComponent();
    }

    /// <summary>
    /// The grid row has only a switch, with no SOC. Unlike the charger switches, it does not depend
    /// on any configuration flag.
    /// </summary>
    private void RenderGridItem(RenderTreeBuilder grid)
    {
        grid.OpenComponent<MudItem>(0);
        grid.AddComponentParameter(1, "Style", "width: 100%;");
        grid.AddComponentParameter(2, "Class", "py-0");
        grid.AddComponentParameter(3, "ChildContent", (RenderFragment)(cell =>
        {
            cell.OpenComponent<MudText>(4);
            cell.AddComponentParameter(5, "Typo", Typo.h3);
            cell.AddComponentParameter(6, "Class", "subset");
            cell.AddComponentParameter(7, "ChildContent", (RenderFragment)(text =>
                text.AddContent(8, Loc["dtBehavior_Grid"].Value)));
            cell.CloseComponent();

            cell.OpenComponent<MudStack>(9);
            cell.AddComponentParameter(10, "Spacing", 0);
            cell.AddComponentParameter(11, "AlignItems", (AlignItems?)AlignItems.Start);
            cell.AddComponentParameter(12, "Justify", (Justify?)Justify.FlexStart);
            cell.AddComponentParameter(13, "Row", false);
            cell.AddComponentParameter(14, "ChildContent", (RenderFragment)(switchStack =>
            {
                switchStack.OpenComponent<MudIconButton>(15);
                switchStack.AddComponentParameter(16, "Class", "switch-btn pa-0");
                switchStack.AddComponentParameter(17, "Disabled", IsDevicOffline || IsProcessing);
                switchStack.AddComponentParameter(18, "Size", Size.Large);
                switchStack.AddComponentParameter(19, "Icon", IsOnOrConnected(DigitalTwinBehaviorSubset.PSPGrid) ? SwitchOnIcon : SwitchOffIcon);
                // Toggles PSPGrid in the edited set. ConvertToDigitalTwinState turns this into the
                // inverted grid flag sent to the service.
                switchStack.AddComponentParameter(20, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SwitchOnOff(DigitalTwinBehaviorSubset.PSPGrid)));
                switchStack.AddComponentParameter(21, "data-testid", "grid-switch-id");
                switchStack.CloseComponent();

                switchStack.OpenComponent<MudText>(22);
                switchStack.AddComponentParameter(23, "Typo", Typo.body2);
                switchStack.AddComponentParameter(24, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(25, (IsOnOrConnected(DigitalTwinBehaviorSubset.PSPGrid) ? Loc["common.on"] : Loc["common.off"]).Value)));
                switchStack.CloseComponent();
            }));
            cell.CloseComponent();
        }));
        grid.CloseComponent();
    }
}
