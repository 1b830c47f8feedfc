/*
 * Renders a search box that writes the typed group name into a filter object owned by the parent
 * and announces the change on the event bus. Each keystroke updates filterValue at once through
 * ValueChanged. The filter and the event wait until 300 ms pass with no new input, so one
 * FilterChangedEvent goes out per pause in typing rather than per keystroke.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Event;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Groups;

public class GroupFilter : SelmelixComponent
{
    /// <summary>
    /// Must be supplied by the parent, which keeps this object. SearchByFilter writes Name into it
    /// directly, and the property has no default.
    /// </summary>
    [Parameter] public Models.Filters.GroupFilter Filter { get; set; }

    private string filterValue = "";
    [Inject] private IEventbusService Eventbus { get; set; }

    private void SearchByFilter(string value)
    {
        filterValue = value;
        // Name is written before publishing because FilterChangedEvent carries no data. Handlers
        // can only see the new text through this filter object.
        Filter.Name = value;
        Eventbus.Publish(new FilterChangedEvent());
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "group-filter d-inline-flex flex-row");

        builder.OpenComponent<MudTextField<string>>(2);
        builder.AddAttribute(3, "id", "search-list");
        builder.AddComponentParameter(4, "Class", "mt-0");
        builder.AddComponentParameter(5, "Style", "height: 47px");
        // The layout check runs on every render, so the shorter mobile placeholder replaces the
        // normal one whenever the screen type says mobile or tablet.
        builder.AddComponentParameter(6, "Placeholder", (ScreenType.IsMobileTabletLayout() ? Loc["groups.filter.placeholder.mobile"] : Loc["groups.filter.placeholder"]).Value);
        builder.AddComponentParameter(7, "Variant", Variant.Outlined);
        builder.AddComponentParameter(8, "Adornment", Adornment.Start);
        builder.AddComponentParameter(9, "AdornmentIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>");
        builder.AddComponentParameter(10, "AdornmentColor", Color.Dark);
        builder.AddComponentParameter(11, "OnDebounceIntervalElapsed", EventCallback.Factory.Create<string>(this, SearchByFilter));
        // A double because DebounceInterval is measured in milliseconds as a double.
        builder.AddComponentParameter(12, "DebounceInterval", 300d);
        builder.AddComponentParameter(13, "Value", filterValue);
        // Keeps filterValue in step with each keystroke. Without it, a re-render before the
        // debounce fires would push the old Value back and wipe what was typed.
        builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<string>(this, value => filterValue = value));
        builder.CloseComponent();

        builder.CloseElement();
    }
}
