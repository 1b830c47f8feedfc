/*
 * Turns grid telemetry into display text for a device status view. Curtailment combines the
 * separately formatted import and export limits. PowerStr turns the signed power reading into a
 * magnitude with a localized direction. Every property is computed on each read from the Telemetry
 * parameter the parent supplies, so nothing is cached.
 */
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceGrid;

[Authorize]
public partial class DeviceGrid : SelmelixComponent
{
    [Parameter] public string Id { get; set; } = string.Empty;
    [Parameter] public DeviceGridTelemetry Telemetry { get; set; } = new DeviceGridTelemetry();
    [Parameter] public string TimeZone { get; set; } = "America/Toronto";
    [Parameter] public bool IsOnline { get; set; }

    /// <summary>
    /// The " | " separator is added only when both parts are non-blank. With import "5" and export
    /// "3" this gives "5 kW import | 3 kW export", using the localized words. With only export set,
    /// it gives just the export part.
    /// </summary>
    public string Curtailment
    {
        get
        {
            var hasImport = !string.IsNullOrWhiteSpace(CurtailmentImport);
            var hasExport = !string.IsNullOrWhiteSpace(CurtailmentExport);

            var useSeparator = hasImport && hasExport ? " | " : string.Empty;
            var importStr = !hasImport ? string.Empty : CurtailmentImport;
            var exportStr = !hasExport ? string.Empty : CurtailmentExport;

            return $"{importStr}{useSeparator}{exportStr}";
        }
    }

    public string CurtailmentExport
    {
        get
        {
            if (Telemetry != null && !string.IsNullOrWhiteSpace(Telemetry.CurtailedExport))
            {
                return $"{Telemetry.CurtailedExport} kW {Loc["export"]}";
            }
            else
            {
                return string.Empty;
            }
        }
    }

    public string CurtailmentImport
    {
        get
        {
            if (Telemetry != null && !string.IsNullOrWhiteSpace(Telemetry.CurtailedImport))
            {
                return $"{Telemetry.CurtailedImport} kW {Loc["import"]}";
            }
            else
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// A null Power yields an empty string instead of "0 kW", so a missing reading stays distinct
    /// from a real zero.
    /// </summary>
    private string PowerStr => Telemetry?.Power is null ? string.Empty : GetPowerStr(Telemetry.Power.GetValueOrDefault());

    /// <summary>
    /// Positive power counts as import and negative as export, so -2.5 becomes "2.5 kW export".
    /// Zero gets no direction word.
    /// </summary>
    private string GetPowerStr(double power)
    {
        if (power == 0.0)
            return power.ToString() + " kW";

        return Math.Abs(power).ToString() + " kW " + (power > 0 ? Loc["import"] : Loc["export"]);
    }
}
