/*
 * Code-behind for an authorized Blazor tab component that takes the same device parameters from
 * its parent, plus a last-update time and a time zone name.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;


namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceEss;
/// <summary>
/// ESSTab Component
/// </summary>
[Authorize]
public partial class ESSTab : SelmelixComponent
{
    [Parameter] public string Id { get; set; } = string.Empty;
    [Parameter] public bool IsOnline { get; set; } = false;
    [Parameter] public DeviceESSTelemetry Telemetry { get; set; } = new();
    /// <summary>
    /// If the parent does not set it, this stays DateTime.MinValue.
    /// </summary>
    [Parameter] public DateTime LastUpdate { get; set; }
    /// <summary>
    /// The IANA zone name used when the parent passes none.
    /// </summary>
    [Parameter] public string TimeZone { get; set; } = "America/Toronto";
}
