/*
 * Lays out a PV tab: an optional last-update badge, then a container that holds the DevicePV
 * status card and an outlined card with an energy chart. PVDetails and IsOnline go straight to
 * DevicePV. Id and TimeZone go to EnergyChart along with DeviceTabEnum.PV. The component keeps no
 * state beyond its parameters, and IsOnline also picks the badge label.
 */
using Microsoft.AspNetCore.Authorization;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Status.DevicePV;

[Authorize]
public class PVTab : SelmelixComponent
{
    [Parameter]
    public string Id { get; set; } = string.Empty;

    [Parameter]
    public DevicePVDetails PVDetails { get; set; } = new();

    [Parameter]
    public bool IsOnline { get; set; }

    /// <summary>
    /// This IANA time-zone identifier is the default when no TimeZone is supplied. It is only
    /// forwarded to EnergyChart.
    /// </summary>
    [Parameter]
    public string TimeZone { get; set; } = "America/Toronto";

    /// <summary>
    /// The badge formats this value as supplied; TimeZone is not applied to it here.
    /// </summary>
    [Parameter]
    public DateTime LastUpdate { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The outer span with the pv-tab class wraps the whole tab. It must close after the
        // MudPaper it contains, which is why the final two Close calls come in that order.
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "pv-tab");
        builder.OpenComponent<MudPaper>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(paper =>
        {
            // The badge is left out entirely on mobile or tablet layouts, as reported by
            // ScreenType.IsMobileTabletLayout. Because it sits inside an if, its fixed sequence
            // numbers 5–9 let the renderer add or drop it without disturbing the siblings that
            // follow.
            if (!ScreenType.IsMobileTabletLayout())
            {
                paper.OpenComponent<LabelValue>(5);
                paper.AddComponentParameter(6, "Class", "pt-2 pb-0 last-update-badge");
                // IsOnline switches the label between the live-update and last-update strings, but
                // the time shown is LastUpdate either way.
                paper.AddComponentParameter(7, "Label", IsOnline ? $"🕑 {Loc["common.liveUpdate"]}" : $"🕑 {Loc["common.lastUpdate"]}");
                // "h : mm : ss tt" gives a 12-hour clock with spaced separators and no leading
                // zero on the hour: 14:05:09 renders as 2 : 05 : 09 PM under an en-US culture.
                paper.AddComponentParameter(8, "Value", LastUpdate.ToString("h : mm : ss tt"));
                paper.AddComponentParameter(9, "Direction", LabelValueDirection.ROW);
                paper.CloseComponent();
            }
            paper.OpenComponent<MudContainer>(10);
            // MaxWidth.False lets the container span the full width instead of capping it at a
            // breakpoint.
            paper.AddComponentParameter(11, "MaxWidth", MaxWidth.False);
            paper.AddComponentParameter(12, "Class", "pt-2 pb-7");
            paper.AddAttribute(13, "ChildContent", (RenderFragment)(container =>
            {
                container.OpenComponent<MudPaper>(14);
                container.AddComponentParameter(15, "Class", "gap-4 d-flex flex-md-row flex-column flex-wrap p-4");
                container.AddComponentParameter(16, "Elevation", 0);
                container.AddAttribute(17, "ChildContent", (RenderFragment)(details =>
                {
                    details.OpenComponent<DevicePV>(18);
                    details.AddComponentParameter(19, "PvDetails", PVDetails);
                    details.AddComponentParameter(20, "IsOnline", IsOnline);
                    details.CloseComponent();
                }));
                container.CloseComponent();
                container.AddMarkupContent(21, "\n            ");
                container.OpenComponent<MudPaper>(22);
                container.AddComponentParameter(23, "Class", "gap-4 d-flex flex-md-row flex-column flex-wrap p-4");
                container.AddComponentParameter(24, "Elevation", 0);
                container.AddAttribute(25, "ChildContent", (RenderFragment)(chartPaper =>
                {
                    chartPaper.OpenComponent<MudCard>(26);
                    chartPaper.AddComponentParameter(27, "Outlined", true);
                    chartPaper.AddComponentParameter(28, "Class", "p-0 pt-0");
                    // The chart card stretches to the full row width, unlike the half-length
                    // DevicePV card above it.
                    chartPaper.AddComponentParameter(29, "Style", "width: 100%;");
                    chartPaper.AddAttribute(30, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudCardHeader>(31);
                        card.AddAttribute(32, "CardHeaderContent", (RenderFragment)(header =>
                        {
                            header.OpenComponent<MudText>(33);
                            header.AddComponentParameter(34, "Typo", Typo.h2);
                            header.AddAttribute(35, "ChildContent", (RenderFragment)(text =>
                            {
                                text.AddContent(36, Loc["EnergyProduction"].Value);
                            }));
                            header.CloseComponent();
                        }));
                        card.CloseComponent();
                        card.AddMarkupContent(37, "\n                    ");
                        card.OpenComponent<MudDivider>(38);
                        card.AddComponentParameter(39, "DividerType", DividerType.Middle);
                        card.CloseComponent();
                        card.AddMarkupContent(40, "\n                    ");
                        card.OpenComponent<MudCardContent>(41);
                        card.AddComponentParameter(42, "Class", "p-0 pt-0");
                        card.AddAttribute(43, "ChildContent", (RenderFragment)(content =>
                        {
                            content.OpenComponent<EnergyChart>(44);
                            // Id defaults to an empty string, so EnergyChart receives that when no
                            // device Id is passed.
                            content.AddComponentParameter(45, "Id", Id);
                            content.AddComponentParameter(46, "Tab", DeviceTabEnum.PV);
                            content.AddComponentParameter(47, "TimeZone", TimeZone);
                            content.CloseComponent();
                        }));
                        card.CloseComponent();
                    }));
                    chartPaper.CloseComponent();
                }));
                container.CloseComponent();
            }));
            paper.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }
}
