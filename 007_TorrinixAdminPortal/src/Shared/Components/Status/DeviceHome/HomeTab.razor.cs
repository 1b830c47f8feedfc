/*
 * Holds only the parameters a home tab receives from its parent: device id, home telemetry, a time
 * zone name defaulting to America/Toronto, online state and last update time.
 */
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceHome;

[Authorize]
public partial class HomeTab : SelmelixComponent
{
    [Parameter] public string Id { get; set; } = string.Empty;
    [Parameter] public DeviceHomeTelemetry Telemetry { get; set; } = new DeviceHomeTelemetry();
    [Parameter] public string TimeZone { get; set; } = "America/Toronto";
    [Parameter] public bool IsOnline { get; set; }
    [Parameter] public DateTime LastUpdate { get; set; }
}
