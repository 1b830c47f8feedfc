/*
 * Holds only the parameters a grid tab receives from its parent: device id, grid telemetry, a time
 * zone name defaulting to America/Toronto, online state and last update time.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceGrid;

[Authorize]
public partial class GridTab : SelmelixComponent
{
    [Parameter] public string Id { get; set; } = string.Empty;
    [Parameter] public DeviceGridTelemetry Telemetry { get; set; } = new DeviceGridTelemetry();
    [Parameter] public string TimeZone { get; set; } = "America/Toronto";
    [Parameter] public bool IsOnline { get; set; }
    [Parameter] public DateTime LastUpdate { get; set; }
}
