/*
 * Renders a span that holds an outlined chip only when both Status and StatusColor are set;
 * otherwise the span stays empty. Inside the chip, an empty span takes StatusColor as its class,
 * and the status text is looked up in Loc with Status as the key.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public class StatusChip : SelmelixComponent
{
    [Parameter]
    public string? Status { get; set; }

    [Parameter]
    public string? StatusColor { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "status-chip");
        builder.AddAttribute(2, "b-rshsz0j0zv");

        if (StatusColor != null && Status != null)
        {
            builder.OpenComponent<MudChip<string>>(3);
            builder.AddComponentParameter(4, "Variant", (Variant?)Variant.Outlined);
            builder.AddComponentParameter(5, "Class", "ml-0");
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
            {
                // Has no content of its own; its appearance comes entirely from the class in
                // StatusColor.
                content.OpenElement(7, "span");
                content.AddAttribute(8, "class", StatusColor);
                content.AddAttribute(9, "b-rshsz0j0zv");
                content.CloseElement();
                content.AddMarkupContent(10, "\n            ");
                content.OpenElement(11, "span");
                content.AddAttribute(12, "class", "flex-grow-1 d-flex flex-column");
                content.AddAttribute(13, "b-rshsz0j0zv");
                content.OpenElement(14, "span");
                content.AddAttribute(15, "class", "align-self-center");
                content.AddAttribute(16, "b-rshsz0j0zv");
                // Status is passed straight to Loc, so it must be a key rather than the text to
                // display.
                content.AddContent(17, Loc[Status].ToString());
                content.CloseElement();
                content.CloseElement();
            }));
            builder.CloseComponent();
        }

        builder.CloseElement();
    }
}
