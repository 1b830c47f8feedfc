/*
 * Renders a row of sortable column headers with a divider below it, shown only at the screen sizes
 * picked by `Breakpoint`. Each `HeaderSort` in `Headers` becomes one `MyHeader` with its text,
 * disabled state, sort value and callback. `Headers` must be set before rendering, because the
 * loop enumerates it without a null check.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DataGrid
{
    public class HeaderSortComponent : ComponentBase
    {
        [Parameter] public Breakpoint Breakpoint { get; set; }

        [Parameter] public IEnumerable<HeaderSort> Headers { get; set; } = null!;

        /// <summary>
        /// Maps the breakpoint to a MudBlazor display class: Xs gives "d-sm-none" (shown only on
        /// extra-small screens), Sm gives "d-md-none" (shown below medium), and any other value
        /// gives "d-none" (always hidden).
        /// </summary>
        private string BreakpointClass()
        {
            return Breakpoint switch
            {
                Breakpoint.Xs => "d-sm-none",
                Breakpoint.Sm => "d-md-none",
                _ => "d-none",
            };
        }

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "span");
            __builder.AddAttribute(1, "class", "d-flex flex-column " + BreakpointClass());
            __builder.OpenElement(2, "span");
            __builder.AddAttribute(3, "class", "d-flex my-2");
            // Each header reuses sequence numbers 4 to 10, because Blazor expects one fixed
            // sequence number per position in the builder code, even inside a loop.
            foreach (var header in Headers)
            {
                __builder.OpenComponent<MyHeader>(4);
                __builder.AddComponentParameter(5, "Title", header.ColumnText);
                __builder.AddComponentParameter(6, "Class", "justify-center");
                __builder.AddComponentParameter(7, "Disabled", header.IsDisabled);
                // Wraps the header's callback in an EventCallback bound to this component, so the
                // sort action runs with this component as its receiver.
                __builder.AddComponentParameter(8, "SortAction", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, header.Callback));
                __builder.AddComponentParameter(9, "Value", header.Value);
                __builder.AddComponentParameter(10, "Sortable", true);
                __builder.CloseComponent();
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(11, "\n    ");
            __builder.OpenComponent<MudDivider>(12);
            __builder.CloseComponent();
            __builder.CloseElement();
        }
    }
}
