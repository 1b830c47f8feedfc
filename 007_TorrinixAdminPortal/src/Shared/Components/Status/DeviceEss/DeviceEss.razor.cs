/*
 * Code-behind for an authorized Blazor component whose parent passes in the device identifier,
 * online flag and telemetry snapshot as parameters.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceEss;

/// <summary>
/// DeviceESS Component
/// </summary>
[Authorize]
public partial class DeviceESS : SelmelixComponent
{
    [Parameter] public string? Id { get; set; }
    [Parameter] public bool IsOnline { get; set; } = false;
    /// <summary>
    /// Starts as an empty instance, so it is non-null unless a parent passes null.
    /// </summary>
    [Parameter] public DeviceESSTelemetry Telemetry { get; set; } = new();
}
