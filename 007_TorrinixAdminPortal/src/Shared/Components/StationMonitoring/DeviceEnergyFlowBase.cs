/*
 * A Blazor component base turns a device's detail, live energy readings and energy-flow
 * configuration into CSS class names and display strings for an energy-flow view. The view covers
 * DC and AC vehicle charging, grid curtailment and the tariff's utility. Nearly every DC and AC
 * value first checks DeviceIsOnline, which reads Detail.Status, so an offline device gets inactive
 * classes, zero values or empty text. GetEvPower supplies the number behind both the kW text and
 * the power label's active state, so the two always agree.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Models.Resources;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;

using static Torrinix.AdminPortal.Services.Extensions.DeviceExtensions;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring;

using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;
public abstract class DeviceEnergyFlowBase : ComponentBase
{
    [Parameter]
    public DeviceDetail Detail { get; set; } = new DeviceDetail();

    [Parameter]
    public DeviceEnergy EnergyFlow { get; set; } = new DeviceEnergy();

    [Parameter]
    public ConfigEnergyFlow EnergyFlowConfig { get; set; } = new ConfigEnergyFlow();

    [Inject]
    protected IStringLocalizer<SelmelixResources> Loc { get; set; }

    public string Utility => EnergyFlowConfig?.Tariff?.Utility ?? string.Empty;

    /// <summary>
    /// The DC label and car image are active only while the device is online and the configured EV
    /// DC type is something other than NoDCPort; the AC versions below follow the same rule with
    /// NoACPort.
    /// </summary>
    public string DcLabelClass => DeviceIsOnline() && EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort ? "acdc-label" : "acdc-label not-active";

    public string DcCarClass => DeviceIsOnline() && EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort ? "car-image" : "car-image not-active";

    public string DcProgressPanelClass => !EnergyFlow.EvDcChargingState.IsSessionOn() || !DeviceIsOnline() ? "not-active" : string.Empty;

    public string DcPowerClass =>
        !EnergyFlow.EvDcChargingState.IsDisconnected()
        && EnergyFlow.EvDcChargingState.IsSessionOn()
        && DeviceIsOnline()
        && GetEvPower() != 0
            ? "ev-power-label"
            : "ev-power-label not-active";

    /// <summary>
    /// Formats with two decimals, so 7.5 shows as "7.50 kW"; any case where GetEvPower returns zero
    /// shows "0.00 kW".
    /// </summary>
    public string DcPowerDisplay => GetEvPower().ToString("0.00") + " kW";

    public string DcChargingDirectionIcon
    {
        get
        {
            // No arrow appears unless DC power and state of charge are both present and the device
            // is online; Charging and AcPhaseOn share the up arrow.
            if ((EnergyFlow.EvDcPower == null) || (!DeviceIsOnline()) || (EnergyFlow.EvDcStateOfCharge == null)) { return string.Empty; }

            return EnergyFlow.EvDcChargingState switch
            {
                ChargingState.Charging => "▲ ",
                ChargingState.AcPhaseOn => "▲ ",
                ChargingState.Discharging => "▼ ",
                _ => string.Empty,
            };
        }
    }

    /// <summary>
    /// Falls back to "0" when power or state of charge is missing or the device is offline;
    /// otherwise shows the state of charge with no decimals.
    /// </summary>
    public string DcStateOfChargeDisplay => EnergyFlow.EvDcPower == null || EnergyFlow.EvDcStateOfCharge == null || !DeviceIsOnline() ? "0" : (EnergyFlow.EvDcStateOfCharge.Value.ToString("0") ?? "");

    /// <summary>
    /// A battery reading exactly 100 is not shown as paused even with the EV phase off; the AC
    /// check below has no state-of-charge condition.
    /// </summary>
    public bool IsDcChargingPaused => DeviceIsOnline() && ((EnergyFlow.EvDcChargingState == null || !EnergyFlow.EvDcChargingState.IsEvPhaseOn()) && (EnergyFlow.EvDcStateOfCharge == null || EnergyFlow.EvDcStateOfCharge.Value != 100));

    public string AcLabelClass => DeviceIsOnline() && EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort ? "acdc-label" : "acdc-label not-active";

    public string AcCarClass => DeviceIsOnline() && EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort ? "car-image" : "car-image not-active";

    public string AcProgressPanelClass => !EnergyFlow.EvAcChargingState.IsSessionOn() || !DeviceIsOnline() ? "not-active" : string.Empty;

    public string AcPowerClass =>
        !EnergyFlow.EvAcChargingState.IsDisconnected()
        && EnergyFlow.EvAcChargingState.IsSessionOn()
        && DeviceIsOnline()
        && GetEvPower(false) != 0
            ? "ev-power-label"
            : "ev-power-label not-active";

    public string AcPowerDisplay => GetEvPower(false).ToString("0.00") + " kW";

    public bool IsAcChargingPaused => DeviceIsOnline() && (EnergyFlow.EvAcChargingState == null || !EnergyFlow.EvAcChargingState.IsEvPhaseOn());

    public string AcEnergyRangeMile
    {
        get
        {
            var range = EnergyFlow.EvAcPower != null && Detail.LatestMeterValueOfTransaction[TransactionType.AC].EnergyRange != null && DeviceIsOnline() && EnergyFlow.EvAcChargingState.IsEvPhaseOn() ? Convert.ToInt32(Detail.LatestMeterValueOfTransaction[TransactionType.AC].EnergyRange) : 0;
            // The range is zero unless AC power and range are present, the device is online and
            // the EV phase is on; it is divided by 1.6 and rounded to even, so 100 gives 62.5 and
            // then 62.
            var result = (int)Math.Round(range / 1.6);

            return $"{result}";
        }
    }

    protected bool DeviceIsOnline() => Detail.Status.IsOnline();

    /// <summary>
    /// " | " is inserted only when both parts are non-empty; otherwise the parts are joined, giving
    /// whichever one exists, or an empty string.
    /// </summary>
    public string Curtailment => string.IsNullOrEmpty(CurtailmentImport) || string.IsNullOrEmpty(CurtailmentExport) ? CurtailmentImport + CurtailmentExport : CurtailmentImport + " | " + CurtailmentExport;

    public string CurtailmentImport => !string.IsNullOrEmpty(EnergyFlow.GridCurtailedImport) ? EnergyFlow.GridCurtailedImport + " kW " + Loc["import"] : string.Empty;

    public string CurtailmentExport => !string.IsNullOrEmpty(EnergyFlow.GridCurtailedExport) ? EnergyFlow.GridCurtailedExport + " kW " + Loc["export"] : string.Empty;

    /// <summary>
    /// isDc picks the DC or AC power and state; the result is 0 when power is null, the device is
    /// offline or the EV phase is not on.
    /// </summary>
    public double GetEvPower(bool isDc = true)
    {
        var evPower = isDc ? EnergyFlow.EvDcPower : EnergyFlow.EvAcPower;
        var evChargingState = isDc ? EnergyFlow.EvDcChargingState : EnergyFlow.EvAcChargingState;

        return evPower == null || !DeviceIsOnline() || !evChargingState.IsEvPhaseOn() ? 0 : evPower.Value;
    }
}
