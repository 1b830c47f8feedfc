/*
 * Shows a device's controls in a grid. It fetches them from the device service for DeviceId and
 * TimeZone, stores them in controls, and runs them through Filter into filteredControls, which the
 * grid renders. Loading, cancelling and sorting each end by recomputing filteredControls, so
 * ApplyFilters must run after controls or any sort flag changes.
 */
namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints;

using Control = Torrinix.AdminPortal.Models.Control;

using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Utils.Extensions;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;

using MudBlazor;

[Authorize]
public partial class ControlsGrid
{
    private IEnumerable<Control> controls = Enumerable.Empty<Control>();
    private IEnumerable<Control> filteredControls = Enumerable.Empty<Control>();
    private bool isLoading;

    /// <summary>
    /// The device id, whose controls are being displayed.
    /// </summary>
    [Parameter]
    public Guid DeviceId { get; set; } = Guid.Empty;

    /// <summary>
    /// Holds the component's own filter and sort state; it is not a Parameter, so a parent cannot
    /// replace it.
    /// </summary>
    public ControlFilter Filter { get; set; } = new();

    [Parameter]
    public bool IsDigitalTwin { get; set; }

    [Parameter]
    public bool IsOnline { get; set; }

    [Inject]
    protected IDeviceService DeviceService { get; set; } = default!;

    [Parameter]
    public string TimeZone { get; set; } = "America/Toronto";

    public async Task LoadDataAndRefreshAsync()
    {
        await this.LoadDataAsync();
        // InvokeAsync lets a caller outside the render context trigger the rerender.
        await this.InvokeAsync(this.StateHasChanged);
    }

    protected override async Task OnInitializedAsync()
    {
        // Set before the first load, so the first ApplyFilters call already uses no pager and a
        // page size of 1000.
        this.Filter.ShowPager = false;
        this.Filter.RowsPerPage = 1000;
        await this.LoadDataAsync();
    }

    private void ApplyFilters()
    {
        this.filteredControls = this.Filter.Filter(this.controls);
    }

    private async Task CancelControlAsync(Control control)
    {
        // The busy flag is drawn before the service call is awaited.
        control.IsCanceling = true;
        await this.InvokeAsync(this.StateHasChanged);
        IControlStatus result = await this.DeviceService.CancelControlAsync(this.DeviceId, control.Id, this.TimeZone);
        control.IsCanceling = false;
        // A null status means the cancel failed, so the list is left unchanged and an error is
        // shown.
        if (result is not null)
        {
            await this.LoadDataAndRefreshAsync();
        }
        else
        {
            this.Snackbar.Add((MarkupString)this.Loc["controlNotCanceled"].ToString(), Severity.Error);
        }
    }

    private async Task LoadDataAsync()
    {
        this.controls = await this.DeviceService.GetControlsAsync(this.DeviceId, this.TimeZone);
        // Refilters right after fetching so that filteredControls never shows stale data.
        this.ApplyFilters();
    }

    private async Task<IDialogReference> OpenDialogAsync(Control control)
    {
        var parameters = new DialogParameters();
        var controlDialogParameters = new Models.DialogParameters.ControlDialogParameters
        {
            Control = control,
            TimeZone = this.TimeZone,
        };
        // MudBlazor matches this key by name to the dialog's parameter property.
        parameters.Add("DialogParameters", controlDialogParameters);
        return await DialogService!.ShowAsync<ControlDetailDialog>(Loc["control.controlDetails"].ToString(), parameters, ControlDetailDialogOption);
    }

    private void SortByPriority()
    {
        // The first click sorts ascending, and later clicks flip it: null → true → false → true.
        // Only one sort key stays active.
        this.Filter.IsPriorityAscOrder = Filter.IsPriorityAscOrder == null ? true : Filter.IsPriorityAscOrder == null ? null : !Filter.IsPriorityAscOrder;
        this.Filter.IsStartDateAscOrder = null;

        this.ApplyFilters();
    }

    private void SortByStartDate()
    {
        this.Filter.IsStartDateAscOrder = Filter.IsStartDateAscOrder == null ? true : Filter.IsStartDateAscOrder == null ? null : !Filter.IsStartDateAscOrder;
        this.Filter.IsPriorityAscOrder = null;
        this.ApplyFilters();
    }

    private async Task ViewDetailAsync(Control control)
    {
        await this.OpenDialogAsync(control);
    }
}
