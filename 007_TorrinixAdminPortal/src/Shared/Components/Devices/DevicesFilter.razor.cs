/*
 * Binds a device filter form to a filter model supplied by the parent and reports user actions
 * back through event callbacks. On initialization it copies the filter's last-update bounds into a
 * local date range for the picker to edit. AddDateRangeToFilterAsync sends that range to the
 * parent. SearchAsync suggests cities from the supplied list.
 */
using Torrinix.AdminPortal.Extensions;
using MudBlazor;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.Devices;

public partial class DevicesFilter : SelmelixComponent
{
    /// <summary>
    /// Search is enabled once any criterion is set; a ZipCode of only spaces counts as unset.
    /// </summary>
    private bool CanSearch => Filter.LastUpdateStart.HasValue || Filter.Status.HasValue || Filter.City != null || !string.IsNullOrWhiteSpace(Filter.ZipCode);

    [Parameter]
    public Models.Filters.DeviceFilter Filter { get; set; }

    [Parameter]
    public string[] Cities { get; set; }
    
    
    [Parameter]
    public EventCallback ResetDateRange
    {
        get;
        set;
    }


    [Parameter]
    public EventCallback<DateRange> ApplyDateFilter
    {
        get;
        set;
    }
    

    [Parameter]
    public EventCallback OnClearStatus
    {
        get;
        set;
    }
    

    [Parameter]
    public EventCallback ClearSelection
    {
        get;
        set;
    }
    

    [Parameter]
    public EventCallback CancelFilters
    {
        get;
        set;
    }
    
    [Parameter]
    public EventCallback ToggleFilters
    {
        get;
        set;
    }

    public MudDateRangePicker DateRangePicker { get; set; } = new MudDateRangePicker();
    
    private async Task<IEnumerable<string>> SearchAsync(string value, CancellationToken token)
    {
        // Short input yields no suggestions: "Sa" returns nothing, while "san" matches any city
        // containing it, ignoring case.
        if (string.IsNullOrEmpty(value) || value.Length < 3 || Cities == null)
        {
            return  [];    
        }
    
        return Cities.Where(x => x.Contains(value, StringComparison.InvariantCultureIgnoreCase));
    }
    
    protected override void OnInitialized()
    {
        // Filter must be set before initialization, since it is read here without a null check.
        dateRange.Start = Filter.LastUpdateStart;
        dateRange.End = Filter.LastUpdateEnd;
    }

    public DateRange dateRange = new DateRange();

    public async Task AddDateRangeToFilterAsync()
    {
        // Sends the picker's current range; the filter itself is not updated here.
        await ApplyDateFilter.InvokeAsync(dateRange);
    }
}
