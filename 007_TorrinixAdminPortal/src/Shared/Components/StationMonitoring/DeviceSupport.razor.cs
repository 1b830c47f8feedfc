/*
 * Shows a device's support contact details inside a collapsible panel and loads them only when the
 * panel is opened. The shared support field starts as an empty instance, so the detail rows can
 * render before any data arrives. Each time the panel expands with a DeviceId that parses as a
 * Guid, ExpandedChangedAsync replaces that field with the result from SupportService. The
 * render-tree methods then read the field through label/value rows separated by dividers. The
 * department and description rows appear only when those values are not blank.
 */
#region Directives

using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.SupportCompany;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

using System;
using System.Text.Json;
using System.Threading.Tasks;

#endregion

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring;

[Authorize]
public class DeviceSupport : SelmelixComponent
{
    #region Fields

    /// <summary>
    /// Created up front so BuildDetailRows can read its properties before the first fetch finishes;
    /// each successful load replaces the whole instance.
    /// </summary>
    private SupportCompany support = new ();

    #endregion

    #region Properties

    [Parameter] public string DeviceId { get; set; } = string.Empty;
    public bool IsExpanded { get; set; }
    [Inject] public ISupportService SupportService { get; set; } = default!;

    #endregion

    #region Methods

    /// <summary>
    /// The panel's ExpandedChanged callback invokes this, and it refetches on every expand, not
    /// just the first; collapsing only records the state. If DeviceId is not a valid Guid, for
    /// example an empty string, no call is made and the previous or default details stay on screen.
    /// </summary>
    private async Task ExpandedChangedAsync(bool expanded)
    {
        if (expanded && Guid.TryParse(DeviceId, out var id))
        {
            support = await SupportService.GetSupportByDeviceIdAsync(id);
            await InvokeAsync(StateHasChanged);
        }

        // Set after the await so the render that the EventCallback triggers when the handler
        // completes passes the new state back through the Expanded parameter.
        IsExpanded = expanded;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "device-support");
        builder.OpenComponent<MudExpansionPanel>(2);
        builder.AddComponentParameter(3, "Class", "status-panel");
        builder.AddComponentParameter(4, "Expanded", IsExpanded);
        // Binding Expanded together with ExpandedChanged keeps IsExpanded as the source of the
        // panel's open state.
        builder.AddComponentParameter(5, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, ExpandedChangedAsync));
        builder.AddAttribute(6, "TitleContent", (RenderFragment)BuildTitle);
        builder.AddAttribute(7, "ChildContent", (RenderFragment)BuildDetails);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildTitle(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex");
        builder.OpenComponent<MudText>(2);
        builder.AddComponentParameter(3, "Typo", Typo.h2);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(0, (string)Loc["supportInfo"])));
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildDetails(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Spacing", 2);
        builder.AddComponentParameter(2, "Class", "pb-2");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)BuildDetailRows);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each ChildContent fragment restarts its own sequence numbering at 0. The label/value pairs
    /// inside a row use 0 and 10, which leaves room for the +1 to +3 offsets in AddLabelValue. The
    /// outer frames use fixed numbers (items 0, 20, 40, 60 and dividers 10, 30, 50), so the diff
    /// still matches frames when the optional rows come and go.
    /// </summary>
    private void BuildDetailRows(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "Class", "d-flex flex-row pt-2 ml-4");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
        {
            AddLabelValue(item, 0, (string)Loc["support.info.company"], support.Name);
            AddLabelValue(item, 10, (string)Loc["support.info.website"], support.WebSite, true);
        }));
        builder.CloseComponent();

        AddDivider(builder, 10);

        builder.OpenComponent<MudItem>(20);
        builder.AddComponentParameter(21, "Class", "d-flex flex-row ml-4");
        builder.AddAttribute(22, "ChildContent", (RenderFragment)(item =>
        {
            AddLabelValue(item, 0, (string)Loc["support.info.contactNumber"], support.ContactNumber);
            AddLabelValue(item, 10, (string)Loc["common.email"], support.Email);
        }));
        builder.CloseComponent();

        // A null, empty or whitespace-only Department such as " " skips both divider 30 and item
        // 40.
        if (!string.IsNullOrWhiteSpace(support.Department))
        {
            AddDivider(builder, 30);

            builder.OpenComponent<MudItem>(40);
            builder.AddComponentParameter(41, "Class", "d-flex flex-row ml-4");
            builder.AddAttribute(42, "ChildContent", (RenderFragment)(item =>
                AddLabelValue(item, 0, (string)Loc["support.info.department"], support.Department)));
            builder.CloseComponent();
        }

        if (!string.IsNullOrWhiteSpace(support.Description))
        {
            AddDivider(builder, 50);

            builder.OpenComponent<MudItem>(60);
            builder.AddComponentParameter(61, "Class", "d-flex flex-row ml-4");
            builder.AddAttribute(62, "ChildContent", (RenderFragment)(item =>
                AddLabelValue(item, 0, (string)Loc["support.info.description"], support.Description)));
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Takes up sequence and sequence + 1.
    /// </summary>
    private static void AddDivider(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenComponent<MudDivider>(sequence);
        builder.AddComponentParameter(sequence + 1, "DividerType", DividerType.Middle);
        builder.CloseComponent();
    }

    /// <summary>
    /// Reserves sequence through sequence + 3. Hyperlink uses +2 only when it is requested, so
    /// Value stays at +3 either way; for example, sequence 10 emits 10, 11, (12), 13. The flag is
    /// passed as a nullable bool.
    /// </summary>
    private static void AddLabelValue(RenderTreeBuilder builder, int sequence, string label, string value, bool hyperlink = false)
    {
        builder.OpenComponent<LabelValue>(sequence);
        builder.AddComponentParameter(sequence + 1, "Label", label);
        if (hyperlink)
        {
            builder.AddComponentParameter(sequence + 2, "Hyperlink", (bool?)true);
        }

        builder.AddComponentParameter(sequence + 3, "Value", value);
        builder.CloseComponent();
    }

    #endregion
}
