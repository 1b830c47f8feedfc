/*
 * Renders a grid column header title in one of two forms: a clickable span with the title and a
 * sort-direction icon when Sortable is set, or a plain span with only the title. The icon's
 * direction class comes from the nullable Value. A click only invokes SortAction, and the
 * component never changes Value itself, so the parent must update Value and re-render for the icon
 * to change.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using MudBlazor.Utilities;
using Color = MudBlazor.Color;
using Size = MudBlazor.Size;
using Typo = MudBlazor.Typo;

namespace Torrinix.AdminPortal.Shared.Components.DataGrid;
public class MyHeader : ComponentBase
{
    [Parameter]
    public string Title { get; set; }

    [Parameter]
    public EventCallback SortAction { get; set; }

    [Parameter]
    public bool Disabled { get; set; }

    [Parameter]
    public bool Sortable { get; set; }

    [Parameter]
    public bool? Value { get; set; }

    [Parameter]
    public string Class { get; set; } = "";

    protected string _class =>
    new CssBuilder("d-inline-flex cursor-pointer align-center flex-grow-1") //css for the sortable header span that holds the title and the sort direction icon
    .AddClass(Class)
    .Build();

    /// <summary>
    /// True gives "sort-direction-icon mud-direction-asc", false gives "sort-direction-icon
    /// mud-direction-desc", and null leaves only the base class, so neither direction class
    /// applies.
    /// </summary>
    private string sortIconClass => Value.HasValue ? (!Value.GetValueOrDefault() ? "sort-direction-icon mud-direction-desc" : "sort-direction-icon mud-direction-asc") : "sort-direction-icon";

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // The two branches use distinct hard-coded sequence numbers, 0–14 and 15–21, so the
        // renderer's diff can tell them apart when Sortable changes between renders.
        if (Sortable)
        {
            __builder.OpenElement(0, "span");
            __builder.AddAttribute(1, "class", _class);
            // Unless disabled, clicking anywhere in the span, title or icon, invokes SortAction with
            // this component as the event receiver.
            if (!Disabled)
                __builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SortAction));
            __builder.AddAttribute(3, "style", "width: inherit");
            __builder.OpenComponent<MudText>(4);
            __builder.AddComponentParameter(5, "Typo", Typo.h3);
            __builder.AddAttribute(6, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(7, Title)));
            __builder.CloseComponent();
            __builder.AddMarkupContent(8, "\n        ");
            __builder.OpenComponent<MudIcon>(9);
            __builder.AddComponentParameter(10, "class", sortIconClass);
            __builder.AddComponentParameter(11, "Size", Size.Small);
            // The icon is passed as inline SVG markup, and the ViewBox and 14px height style size
            // it within the small MudIcon.
            __builder.AddComponentParameter(12, "Icon", @"<svg width = ""17"" height=""17"" viewBox=""0 0 12 12"" fill=""none""><path d = ""M6.03158 0.850587L11.9553 11.1108L0.107813 11.1108L6.03158 0.850587Z"" fill=""#C4C4C4""/></svg>");
            __builder.AddComponentParameter(13, "ViewBox", "0 0 17 17");
            __builder.AddComponentParameter(14, "Style", "height: 14px;");
            __builder.CloseComponent();
            __builder.CloseElement();
        }
        else
        {
            // Unlike the sortable branch, this span has no cursor-pointer, no Class parameter, no
            // click handler and no icon, so Disabled has no effect here.
            __builder.OpenElement(15, "span");
            __builder.AddAttribute(16, "class", "d-inline-flex align-center");
            __builder.AddAttribute(17, "style", "width: inherit");
            __builder.OpenComponent<MudText>(18);
            __builder.AddComponentParameter(19, "Typo", Typo.h3);
            __builder.AddAttribute(20, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(21, Title)));
            __builder.CloseComponent();
            __builder.CloseElement();
        }
    }
}
