/*
 * Renders a compact read-only chip that shows a coloured marker, a label and a value on one line,
 * inside an outer span with the status-chip class. The chip is built only when both Label and
 * Value are non-empty. Otherwise only the empty outer span is emitted, so the slot stays in the
 * layout but nothing shows. Color is applied as a CSS class name, not as a style value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Torrinix.AdminPortal.Utils;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints
{
    public class LiveValueChip : SelmelixComponent
    {
        [Parameter]
        public string Label { get; set; } = string.Empty;

        [Parameter]
        public string Value { get; set; } = string.Empty;

        [Parameter]
        public string Color { get; set; } = string.Empty;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "status-chip");

            // Both parameters default to empty strings, so a parent that sets only one of them, or
            // passes null, gets no chip; IsNullOrEmpty covers both cases.
            if (!string.IsNullOrEmpty(Label) && !string.IsNullOrEmpty(Value))
            {
                builder.OpenComponent<MudChip<string>>(3);
                builder.AddComponentParameter(4, "Variant", (Variant?)Variant.Filled);
                builder.AddComponentParameter(5, "Style", "background: #E0E0E0;");
                builder.AddComponentParameter(6, "Class", "ml-0");
                builder.AddAttribute(7, "ChildContent", (RenderFragment)((builder2) =>
                {
                    builder2.OpenElement(8, "div");
                    builder2.AddAttribute(9, "style", "white-space: nowrap;");
                    // This span is empty and only carries the Color class, so the marker's look
                    // comes entirely from the stylesheet.
                    builder2.OpenElement(11, "span");
                    builder2.AddAttribute(12, "class", Color);
                    builder2.CloseElement();

                    builder2.AddMarkupContent(14, "\n                ");
                    builder2.OpenElement(15, "span");
                    builder2.AddAttribute(16, "class", "align-self-center label");
                    builder2.AddContent(18, Label);
                    // The separator is a separate text node after the label, so Label "Temp" and
                    // Value "21" display as "Temp : 21".
                    builder2.AddContent(19, " : ");
                    builder2.CloseElement();

                    builder2.AddMarkupContent(20, "\n                ");
                    builder2.OpenElement(21, "span");
                    builder2.AddAttribute(22, "class", "align-self-center value");
                    builder2.AddContent(24, Value);
                    builder2.CloseElement();

                    builder2.CloseElement();
                }));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }
    }
}
