/*
 * Binds a text field to a name filter and announces changes over the event bus once typing pauses.
 * ValueChanged keeps filterValue in step on each change. After 300 ms with no further change,
 * SearchByFilter writes the text into the shared Filter object and publishes a FilterChangedEvent,
 * so the caller's Filter instance already holds the new name when the event goes out.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public class SupportFilter : SelmelixComponent
{
    /// <summary>
    /// Written out in full because this component has the same name as the model type. It must be
    /// supplied, since SearchByFilter writes to it.
    /// </summary>
    [Parameter]
    public Torrinix.AdminPortal.Models.Filters.SupportFilter Filter { get; set; } = null!;

    [Inject]
    private IEventbusService Eventbus { get; set; } = null!;

    private string filterValue = string.Empty;

    private void SearchByFilter(string value)
    {
        filterValue = value;
        // The Filter object is changed in place rather than replaced, so the change is visible
        // through every reference the caller holds to it.
        Filter.Name = value;

        Eventbus.Publish(new FilterChangedEvent());
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "group-filter d-inline-flex flex-row");
        builder.AddAttribute(2, "b-2lgl1323zs");

        builder.OpenComponent<MudTextField<string>>(3);
        builder.AddComponentParameter(4, "Class", "mt-0");
        builder.AddComponentParameter(5, "Style", "height: 47px");
        // Chosen on each render, so the placeholder follows a layout change the next time the
        // component renders.
        builder.AddComponentParameter(6, "Placeholder", ScreenType.IsMobileTabletLayout()
            ? Loc["support.filter.placeholder.mobile"].ToString()
            : Loc["support.filter.placeholder"].ToString());
        builder.AddComponentParameter(7, "Variant", Variant.Outlined);
        builder.AddComponentParameter(8, "Adornment", Adornment.Start);
        builder.AddComponentParameter(9, "AdornmentIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>");
        builder.AddComponentParameter(10, "AdornmentColor", Color.Dark);
        builder.AddComponentParameter(11, "OnDebounceIntervalElapsed", EventCallback.Factory.Create<string>(this, SearchByFilter));
        builder.AddComponentParameter(12, "DebounceInterval", 300d);
        builder.AddComponentParameter(13, "Value", filterValue);
        builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<string>(this, value => filterValue = value));
        builder.CloseComponent();

        builder.CloseElement();
    }
}
