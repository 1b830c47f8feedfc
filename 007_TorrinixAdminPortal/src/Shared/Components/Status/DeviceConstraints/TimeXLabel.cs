/*
 * Draws a horizontal time-axis label with the control start time at the left, a "Time" heading in
 * the middle and the control end time at the right. Both times go through DateTimeWithTimeZone
 * with the same TimeZone, so the two ends are always shown in one zone. The outer row stack holds
 * a single inner row stack. That inner stack grows to fill the row and spreads its three children
 * with space-between, which pins the two times to the edges.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Torrinix.AdminPortal.Utils;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints
{
    public class TimeXLabel : SelmelixComponent
    {
        /// <summary>
        /// Start and end are non-nullable, so if a parent never sets one, it reaches the child as
        /// DateTime.MinValue rather than as an absent value.
        /// </summary>
        [Parameter]
        public DateTime ControlStartTime { get; set; }

        [Parameter]
        public DateTime ControlEndTime { get; set; }

        /// <summary>
        /// This is an IANA zone id; a parent that does not set it gets both times shown in that
        /// zone.
        /// </summary>
        [Parameter]
        public string TimeZone { get; set; } = "America/Toronto";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddComponentParameter(1, "Row", true);
            builder.AddComponentParameter(2, "AlignItems", (AlignItems?)AlignItems.Start);
            builder.AddComponentParameter(3, "Class", "x-label");
            builder.AddComponentParameter(4, "Spacing", 3);

            builder.AddAttribute(5, "ChildContent", (RenderFragment)((builder2) =>
            {
                builder2.OpenComponent<MudStack>(6);
                builder2.AddComponentParameter(7, "Row", true);
                // flex-grow-1 lets this stack take the full width of the outer row; without it,
                // space-between would have no spare room to distribute.
                builder2.AddComponentParameter(8, "Class", "flex-grow-1");
                builder2.AddComponentParameter(9, "Justify", (Justify?)Justify.SpaceBetween);
                builder2.AddAttribute(10, "ChildContent", (RenderFragment)((builder3) =>
                {
                    builder3.OpenComponent<MudStack>(11);
                    builder3.AddComponentParameter(12, "Spacing", 0);
                    // The left margin insets the start time from the edge, mirrored by the smaller
                    // mr-1 margin on the end time.
                    builder3.AddComponentParameter(13, "Class", "ml-16");
                    builder3.AddAttribute(14, "ChildContent", (RenderFragment)((builder4) =>
                    {
                        builder4.OpenComponent<DateTimeWithTimeZone>(15);
                        // The value is passed under the parameter named InitialDateTimeUtc, and
                        // this component does no conversion of its own.
                        builder4.AddComponentParameter(16, "InitialDateTimeUtc", (DateTime?)ControlStartTime);
                        builder4.AddComponentParameter(17, "TimeZone", TimeZone);
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();

                    // These whitespace-only text nodes sit between the three stacks; inside the
                    // flex row they form no visible item.
                    builder3.AddMarkupContent(18, @"

        ");
                    builder3.OpenComponent<MudStack>(19);
                    builder3.AddComponentParameter(20, "Spacing", 0);
                    builder3.AddAttribute(21, "ChildContent", (RenderFragment)((builder4) =>
                    {
                        builder4.OpenComponent<MudText>(22);
                        builder4.AddComponentParameter(23, "Typo", Typo.h3);
                        builder4.AddComponentParameter(24, "Class", "mt-2");
                        builder4.AddAttribute(25, "ChildContent", (RenderFragment)((builder5) =>
                        {
                            builder5.AddMarkupContent(26, @"
                 Time
            ");
                        }));
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();
                    builder3.AddMarkupContent(27, @"
        ");
                    builder3.OpenComponent<MudStack>(28);
                    builder3.AddComponentParameter(29, "Spacing", 0);
                    builder3.AddComponentParameter(30, "Class", "mr-1");
                    builder3.AddAttribute(31, "ChildContent", (RenderFragment)((builder4) =>
                    {
                        builder4.OpenComponent<DateTimeWithTimeZone>(32);
                        builder4.AddComponentParameter(33, "InitialDateTimeUtc", (DateTime?)ControlEndTime);
                        builder4.AddComponentParameter(34, "TimeZone", TimeZone);
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();
                }));
                builder2.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
