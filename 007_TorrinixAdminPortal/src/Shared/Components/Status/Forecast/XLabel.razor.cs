/*
 * Draws the time-axis label row for a chart. A fixed "kW" unit label comes first, then three
 * columns showing the clock time and month/day one day before DeviceNow, at DeviceNow, and one day
 * after. The columns sit in a growing row with SpaceBetween, so the first and last columns reach
 * the row's ends. Every value is formatted from DeviceNow on each render, and no other state is
 * held.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Status.Forecast;

public class XLabel : SelmelixComponent
{
    /// <summary>
    /// No default is set, so an unset value is DateTime.MinValue. AddDays(-1) on that value throws
    /// ArgumentOutOfRangeException, as does AddDays(1) on the last day DateTime allows, so callers
    /// must pass a real time.
    /// </summary>
    [Parameter]
    public DateTime DeviceNow { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Row", true);
        builder.AddComponentParameter(2, "AlignItems", (AlignItems?)AlignItems.Start);
        builder.AddComponentParameter(3, "Class", @"x-label");
        builder.AddComponentParameter(4, "Spacing", 3);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudText>(6);
            __builder2.AddComponentParameter(7, "Class", @"date-label");
            __builder2.AddAttribute(8, "ChildContent", (RenderFragment)((__builder3) => {
                // The unit text is fixed markup and is not localized, unlike the labels in
                // ForecastHeader.
                __builder3.AddMarkupContent(9, "\n        kW\n    ");
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(10, "\n\n    ");
            // With three children and SpaceBetween, the past column sits at the start and the
            // future column at the end. The current column sits between them, shifted by its extra
            // ml-2 margin.
            __builder2.OpenComponent<MudStack>(11);
            __builder2.AddComponentParameter(12, "Row", true);
            __builder2.AddComponentParameter(13, "Class", @"flex-grow-1");
            __builder2.AddComponentParameter(14, "Justify", (Justify?)Justify.SpaceBetween);
            __builder2.AddAttribute(15, "ChildContent", (RenderFragment)((__builder3) => {
                __builder3.OpenComponent<MudStack>(16);
                __builder3.AddComponentParameter(17, "Spacing", 0);
                __builder3.AddAttribute(18, "ChildContent", (RenderFragment)((__builder4) => {
                    __builder4.OpenComponent<MudText>(19);
                    __builder4.AddComponentParameter(20, "Class", @"time-label");
                    __builder4.AddAttribute(21, "ChildContent", (RenderFragment)((__builder5) => {
                        // AddDays keeps the time of day, so all three time labels show the same
                        // clock time and only the dates differ. In "h:mm tt" the hour is 12-hour
                        // without a leading zero, so 14:05 becomes "2:05 PM" in an English
                        // culture; the ":" and the AM/PM text follow the current culture.
                        __builder5.AddContent(22, DeviceNow.AddDays(-1).ToString("h:mm tt"));
                    }
                    ));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(23, "\n            ");
                    __builder4.OpenComponent<MudText>(24);
                    __builder4.AddComponentParameter(25, "Class", @"date-label");
                    __builder4.AddAttribute(26, "ChildContent", (RenderFragment)((__builder5) => {
                        // In "M / d" the month and day have no leading zeros, and "/" is replaced
                        // by the current culture's date separator. AddDays carries over month and
                        // year, so one day before the first of a month shows the previous month's
                        // last day.
                        __builder5.AddContent(27, DeviceNow.AddDays(-1).ToString("M / d"));
                    }
                    ));
                    __builder4.CloseComponent();
                }
                ));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(28, "\n        ");
                __builder3.OpenComponent<MudStack>(29);
                __builder3.AddComponentParameter(30, "Class", @"ml-2");
                __builder3.AddComponentParameter(31, "Spacing", 0);
                __builder3.AddAttribute(32, "ChildContent", (RenderFragment)((__builder4) => {
                    __builder4.OpenComponent<MudText>(33);
                    __builder4.AddComponentParameter(34, "Class", @"time-label");
                    __builder4.AddAttribute(35, "ChildContent", (RenderFragment)((__builder5) => {
                        // The centre column formats DeviceNow unchanged with the same two
                        // patterns.
                        __builder5.AddContent(36, DeviceNow.ToString("h:mm tt"));
                    }
                    ));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(37, "\n            ");
                    __builder4.OpenComponent<MudText>(38);
                    __builder4.AddComponentParameter(39, "Class", @"date-label");
                    __builder4.AddAttribute(40, "ChildContent", (RenderFragment)((__builder5) => {
                        __builder5.AddContent(41, DeviceNow.ToString("M / d"));
                    }
                    ));
                    __builder4.CloseComponent();
                }
                ));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(42, "\n        ");
                __builder3.OpenComponent<MudStack>(43);
                __builder3.AddComponentParameter(44, "Spacing", 0);
                __builder3.AddAttribute(45, "ChildContent", (RenderFragment)((__builder4) => {
                    __builder4.OpenComponent<MudText>(46);
                    __builder4.AddComponentParameter(47, "Class", @"time-label");
                    __builder4.AddAttribute(48, "ChildContent", (RenderFragment)((__builder5) => {
                        // AddDays(1) rolls forward across month and year ends in the same way.
                        __builder5.AddContent(49, DeviceNow.AddDays(1).ToString("h:mm tt"));
                    }
                    ));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(50, "\n            ");
                    __builder4.OpenComponent<MudText>(51);
                    __builder4.AddComponentParameter(52, "Class", @"date-label");
                    __builder4.AddAttribute(53, "ChildContent", (RenderFragment)((__builder5) => {
                        __builder5.AddContent(54, DeviceNow.AddDays(1).ToString("M / d"));
                    }
                    ));
                    __builder4.CloseComponent();
                }
                ));
                __builder3.CloseComponent();
            }
            ));
            __builder2.CloseComponent();
        }
        ));
        builder.CloseComponent();
    }
}
