/*
 * Renders one outlined button for each device filter criterion that is set, such as city, zip
 * code, serial number, status, sub-status or a last-update date range. Clicking a button clears
 * that criterion on the shared DeviceFilter and invokes Search so the parent reloads with the
 * reduced filter. The date button also invokes ResetDateRange before searching. The markup is
 * built directly with a RenderTreeBuilder, and AddFilterButton produces every button in the same
 * way: a close end icon, an optional leading icon that is hidden on mobile and tablet layouts, and
 * the text.
 */
using Torrinix.AdminPortal.Authentication;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models.Filters;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Devices;

[Authorize]
public class FilterDeviceButtons : SelmelixComponent
{
    #region Icons
    /// <summary>
    /// SVG markup strings passed as icon values; CloseIcon is the end icon on every button.
    /// </summary>
    private const string CloseIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 6.41L17.59 5 12 10.59 6.41 5 5 6.41 10.59 12 5 17.59 6.41 19 12 13.41 17.59 19 19 17.59 13.41 12z\"/>";
    private const string CityIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15 11V5l-3-3-3 3v2H3v14h18V11h-6zm-8 8H5v-2h2v2zm0-4H5v-2h2v2zm0-4H5V9h2v2zm6 8h-2v-2h2v2zm0-4h-2v-2h2v2zm0-4h-2V9h2v2zm0-4h-2V5h2v2zm6 12h-2v-2h2v2zm0-4h-2v-2h2v2z\"/>";
    private const string ZipCodeIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M12 2C8.13 2 5 5.13 5 9c0 5.25 7 13 7 13s7-7.75 7-13c0-3.87-3.13-7-7-7zm0 9.5c-1.38 0-2.5-1.12-2.5-2.5s1.12-2.5 2.5-2.5 2.5 1.12 2.5 2.5-1.12 2.5-2.5 2.5z\"/>";
    private const string SerialNumberIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M20.5,10L21,8h-4l1-4h-2l-1,4h-4l1-4h-2L9,8H5l-0.5,2h4l-1,4h-4L3,16h4l-1,4h2l1-4h4l-1,4h2l1-4h4l0.5-2h-4l1-4H20.5z M13.5,14h-4l1-4h4L13.5,14z\"/></g>";
    private const string StatusIcon = "<rect fill=\"none\" height=\"24\" width=\"24\"/><path d=\"M7.76,16.24C6.67,15.16,6,13.66,6,12s0.67-3.16,1.76-4.24l1.42,1.42C8.45,9.9,8,10.9,8,12c0,1.1,0.45,2.1,1.17,2.83 L7.76,16.24z M16.24,16.24C17.33,15.16,18,13.66,18,12s-0.67-3.16-1.76-4.24l-1.42,1.42C15.55,9.9,16,10.9,16,12 c0,1.1-0.45,2.1-1.17,2.83L16.24,16.24z M12,10c-1.1,0-2,0.9-2,2s0.9,2,2,2s2-0.9,2-2S13.1,10,12,10z M20,12 c0,2.21-0.9,4.21-2.35,5.65l1.42,1.42C20.88,17.26,22,14.76,22,12s-1.12-5.26-2.93-7.07l-1.42,1.42C19.1,7.79,20,9.79,20,12z M6.35,6.35L4.93,4.93C3.12,6.74,2,9.24,2,12s1.12,5.26,2.93,7.07l1.42-1.42C4.9,16.21,4,14.21,4,12S4.9,7.79,6.35,6.35z\"/>";
    private const string DateIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M9 11H7v2h2v-2zm4 0h-2v2h2v-2zm4 0h-2v2h2v-2zm2-7h-1V2h-2v2H8V2H6v2H5c-1.11 0-1.99.9-1.99 2L3 20c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2V6c0-1.1-.9-2-2-2zm0 16H5V9h14v11z\"/>";
    #endregion

    #region Parameters
    /// <summary>
    /// The reset handlers clear fields on this instance in place, so the Search callback sees the
    /// change.
    /// </summary>
    [Parameter]
    public DeviceFilter DeviceFilter { get; set; } = new DeviceFilter();

    [Parameter]
    public EventCallback ResetDateRange { get; set; }

    [Parameter]
    public EventCallback Search { get; set; }
    #endregion
    private async Task ResetCityAsync()
    {
        DeviceFilter.City = null;
        await Search.InvokeAsync();
    }

    /// <summary>
    /// Both ends are cleared, and ResetDateRange runs before Search so the parent's range is
    /// cleared before the new search.
    /// </summary>
    private async Task ResetDateAsync()
    {
        DeviceFilter.LastUpdateStart = null;
        DeviceFilter.LastUpdateEnd = null;
        await ResetDateRange.InvokeAsync();
        await Search.InvokeAsync();
    }

    private async Task ResetSerialNumberAsync()
    {
        DeviceFilter.SerialNumber = null;
        await Search.InvokeAsync();
    }

    private async Task ResetStatusAsync()
    {
        DeviceFilter.Status = null;
        await Search.InvokeAsync();
    }

    private async Task ResetSubStatusAsync()
    {
        DeviceFilter.SubStatus = null;
        await Search.InvokeAsync();
    }

    private async Task ResetZipCodeAsync()
    {
        DeviceFilter.ZipCode = null;
        await Search.InvokeAsync();
    }

    /// <summary>
    /// Sequence numbers are fixed per call site; every button reuses 3 to 15 from AddFilterButton,
    /// which Blazor's diffing relies on staying stable.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "filter-buttons");
        builder.AddAttribute(2, "b-1g5ts8m7mk");

        // City is only checked for null, so an empty city still gets a button, unlike ZipCode and
        // SerialNumber.
        if (DeviceFilter.City != null)
        {
            AddFilterButton(builder, ResetCityAsync, CityIcon, DeviceFilter.City);
        }

        if (!string.IsNullOrEmpty(DeviceFilter.ZipCode))
        {
            AddFilterButton(builder, ResetZipCodeAsync, ZipCodeIcon, DeviceFilter.ZipCode);
        }

        if (!string.IsNullOrEmpty(DeviceFilter.SerialNumber))
        {
            AddFilterButton(builder, ResetSerialNumberAsync, SerialNumberIcon, DeviceFilter.SerialNumber);
        }

        if (DeviceFilter.Status.HasValue)
        {
            // The status enum's name is the localization key for the button text.
            AddFilterButton(builder, ResetStatusAsync, StatusIcon, Loc[DeviceFilter.Status.ToString()].Value);
        }

        if (DeviceFilter.SubStatus.HasValue)
        {
            // No icon is passed, so the sub-status button shows only its text.
            AddFilterButton(builder, ResetSubStatusAsync, null, Loc[DeviceFilter.SubStatus.ToString()].Value);
        }

        // Shown only when both ends are set, as day without leading zero, two-digit month and
        // four-digit year.
        if (DeviceFilter.LastUpdateStart.HasValue && DeviceFilter.LastUpdateEnd.HasValue)
        {
            string dateRange = DeviceFilter.LastUpdateStart.Value.ToString("d/MM/yyyy")
                + " - "
                + DeviceFilter.LastUpdateEnd.Value.ToString("d/MM/yyyy");
            AddFilterButton(builder, ResetDateAsync, DateIcon, dateRange);
        }

        builder.CloseElement();
    }

    private void AddFilterButton(RenderTreeBuilder builder, Func<Task> onClick, string icon, string text)
    {
        builder.OpenComponent<MudButton>(3);
        // Created with this component as receiver, so it re-renders after the reset handler
        // completes.
        builder.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
        builder.AddComponentParameter(5, "Color", Color.Secondary);
        builder.AddComponentParameter(6, "Class", "my-1 height-40 active-filter-button");
        builder.AddComponentParameter(7, "Variant", Variant.Outlined);
        builder.AddComponentParameter(8, "EndIcon", CloseIcon);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(content =>
        {
            // The leading icon is skipped when it is null or on a mobile or tablet layout; the
            // text is always rendered.
            if (icon != null && !ScreenType.IsMobileTabletLayout())
            {
                content.OpenComponent<MudIcon>(10);
                content.AddComponentParameter(11, "Icon", icon);
                content.AddComponentParameter(12, "Class", "mr-2");
                content.CloseComponent();
            }
            content.OpenComponent<MudText>(13);
            content.AddAttribute(14, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(15, text)));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
