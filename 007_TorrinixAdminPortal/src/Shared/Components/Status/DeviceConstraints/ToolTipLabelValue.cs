/*
 * Renders one label-value pair as a single non-wrapping row, for use in a tooltip-style list. The
 * label is dark body text in a fixed 80px column, so when several pairs are stacked, their values
 * start at the same horizontal position. The value follows in grey. Both parameters are nullable
 * and have no default, so an unset one leaves its text empty.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Torrinix.AdminPortal.Utils;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints
{
    public class ToolTipLabelValue : SelmelixComponent
    {
        [Parameter]
        public string? Label { get; set; }

        [Parameter]
        public string? Value { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddComponentParameter(1, "Row", true);
            // flex-nowrap keeps a long value on the same row as its label instead of dropping it
            // below.
            builder.AddComponentParameter(2, "Class", "flex-nowrap");

            builder.AddAttribute(3, "ChildContent", (RenderFragment)((builder2) =>
            {
                builder2.OpenComponent<MudText>(4);
                builder2.AddComponentParameter(5, "Typo", Typo.body2);
                builder2.AddComponentParameter(6, "Style", "width:80px");
                builder2.AddComponentParameter(7, "Align", Align.Left);
                builder2.AddComponentParameter(8, "Color", Color.Dark);
                builder2.AddAttribute(9, "ChildContent", (RenderFragment)((builder3) =>
                {
                    builder3.AddContent(10, Label);
                }));
                builder2.CloseComponent();

                builder2.AddMarkupContent(11, @"
     ");
                builder2.OpenComponent<MudText>(12);
                builder2.AddComponentParameter(13, "Typo", Typo.body2);
                builder2.AddComponentParameter(14, "Style", "color:#82888E");
                builder2.AddAttribute(15, "ChildContent", (RenderFragment)((builder3) =>
                {
                    builder3.AddContent(16, Value);
                }));
                builder2.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
