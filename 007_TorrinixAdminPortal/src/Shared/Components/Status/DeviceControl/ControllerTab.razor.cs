/*
 * Keeps a shared loading flag raised from initialization until the digital-twin behavior and
 * grid-constraint parts both stop loading, and passes grid reload requests on to the controls
 * grid.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;
using Torrinix.AdminPortal.Services.Extensions;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceControl
{
    using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;
    [Authorize]
    public partial class ControllerTab : SelmelixComponent
    {
        [Parameter] public DeviceDetail Detail { get; set; } = new();
        [Parameter] public Guid DeviceId { get; set; } = Guid.Empty;
        [Parameter] public DeviceEnergy EnergyFlow { get; set; } = new();

        [Parameter] public bool IsAcConfiged { get; set; } = false;
        [Parameter] public bool IsDcConfiged { get; set; } = false;

        private DigitalTwinBehavior digitalTwinBehavior = new DigitalTwinBehavior();
        private GridConstraint gridConstraint = new GridConstraint();

        private ControlsGrid controlsGrid = new ControlsGrid();

        /// <summary>
        /// Hands the reload to the controls grid, so callers never touch the grid directly.
        /// </summary>
        private async Task UpdateControlGridAsync() => await controlsGrid.LoadDataAndRefreshAsync();

        protected override void OnInitialized()
        {
            // Raised before the first render, so loading shows until SetLoadingState finds both
            // parts finished.
            LoadingStateStore.SetLoadingState(true);
        }

        private void SetLoadingState()
        {
            // If either part is still loading, the flag stays raised and only a later call clears
            // it.
            if (!digitalTwinBehavior.IsLoading && !gridConstraint.IsLoading)
            {
                LoadingStateStore.SetLoadingState(false);
            }
        }
    }
}
