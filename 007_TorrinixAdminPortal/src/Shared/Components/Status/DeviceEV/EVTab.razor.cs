/*
 * Declares the values a parent passes to an EV tab: a device id, its detail, its energy-flow data
 * and the last update time.
 */
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceEV
{
    using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;
    [Authorize]
    public partial class EVTab : SelmelixComponent
    {
        [Parameter] public string Id { get; set; } = string.Empty;
        /// <summary>
        /// Detail and EnergyFlow start as new instances, so markup can read them before a parent
        /// sets them.
        /// </summary>
        [Parameter] public DeviceDetail Detail { get; set; } = new();
        [Parameter] public DeviceEnergy EnergyFlow { get; set; } = new();
        [Parameter] public DateTime LastUpdate { get; set; }
    }
}
