/*
 * Renders an outlined half-length card under the localized "home" heading, with power and voltage
 * in one row and current in a second row, each shown through LabelValue with a unit suffix. Every
 * value becomes null when IsOnline is false or the matching Telemetry string is blank. Power and
 * voltage are passed on as the raw telemetry text, while current is parsed and reformatted first.
 */
using Microsoft.AspNetCore.Authorization;
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceHome;

[Authorize]
public class DeviceHome : SelmelixComponent
{
    [Parameter]
    public string? Id { get; set; }

    [Parameter]
    public DeviceHomeTelemetry Telemetry { get; set; } = new();

    [Parameter]
    public bool IsOnline { get; set; }

    /// <summary>
    /// The tree is built by hand, so every Open call is paired with a Close. The integer sequence
    /// numbers are fixed per code position so the renderer can match elements between renders;
    /// reusing one within a sibling list would break that matching.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudCard>(0);
        builder.AddComponentParameter(1, "Outlined", true);
        builder.AddComponentParameter(2, "Class", "half-length");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<MudCardHeader>(4);
            card.AddAttribute(5, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudText>(6);
                header.AddComponentParameter(7, "Typo", Typo.h2);
                header.AddAttribute(8, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(9, Loc["home"].Value);
                }));
                header.CloseComponent();
            }));
            card.CloseComponent();
            card.AddMarkupContent(10, "\n    ");
            card.OpenComponent<MudDivider>(11);
            card.AddComponentParameter(12, "DividerType", DividerType.Middle);
            card.CloseComponent();
            card.AddMarkupContent(13, "\n\n    ");
            card.OpenComponent<MudCardContent>(14);
            card.AddAttribute(15, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudPaper>(16);
                // Only this first row carries mt-n4, a negative top margin that offsets the mt-4
                // each LabelValue inside it adds. flex-md-row puts the pair side by side from
                // medium screens up and stacks it below that.
                content.AddComponentParameter(17, "Class", "d-flex flex-md-row flex-column flex-grow-1 mt-n4 ma-0");
                content.AddComponentParameter(18, "Elevation", 0);
                content.AddAttribute(19, "ChildContent", (RenderFragment)(values =>
                {
                    values.OpenComponent<LabelValue>(20);
                    values.AddComponentParameter(21, "Class", "mt-4");
                    values.AddComponentParameter(22, "Label", Loc["power"].Value);
                    // Telemetry defaults to a new instance, but a caller may still pass null, so
                    // ?. guards it. A null, empty or whitespace-only Power yields null, and any
                    // other text, numeric or not, is shown as is: "3.2" appears as 3.2 kW.
                    values.AddComponentParameter(23, "Value", !IsOnline || string.IsNullOrWhiteSpace(Telemetry?.Power) ? null : Telemetry?.Power);
                    values.AddComponentParameter(24, "Suffix", " kW");
                    values.CloseComponent();
                    values.AddMarkupContent(25, "\n            ");
                    values.OpenComponent<LabelValue>(26);
                    values.AddComponentParameter(27, "Class", "mt-4");
                    values.AddComponentParameter(28, "Label", Loc["voltage"].Value);
                    values.AddComponentParameter(29, "Value", !IsOnline || string.IsNullOrWhiteSpace(Telemetry?.Voltage) ? null : Telemetry?.Voltage);
                    values.AddComponentParameter(30, "Suffix", " V");
                    values.CloseComponent();
                }));
                content.CloseComponent();
                content.AddMarkupContent(31, "\n\n        ");
                content.OpenComponent<MudPaper>(32);
                content.AddComponentParameter(33, "Class", "d-flex flex-md-row flex-column flex-grow-1 ma-0");
                content.AddComponentParameter(34, "Elevation", 0);
                content.AddAttribute(35, "ChildContent", (RenderFragment)(values =>
                {
                    values.OpenComponent<LabelValue>(36);
                    values.AddComponentParameter(37, "Class", "mt-4");
                    // In the Value below, decimal.TryParse is reached only when
                    // IsNullOrWhiteSpace(Telemetry?.Current) was false, so Telemetry is non-null
                    // there. Parsing follows the current culture, and N2 rounds to two decimals
                    // with group separators: "1234.567" shows as 1,234.57 A under an en-US
                    // culture.
                    values.AddComponentParameter(38, "Label", Loc["current"].Value);
                    // A blank or whitespace string short-circuits to null before conversion, so
                    // decimal.TryParse only sees non-blank text; text that is not a number is
                    // blanked too.
                    values.AddComponentParameter(39, "Value", !IsOnline || string.IsNullOrWhiteSpace(Telemetry?.Current)
                        || !decimal.TryParse(Telemetry.Current, out var current)
                        ? null
                        : current.ToString("N2"));
                    values.AddComponentParameter(40, "Suffix", " A");
                    values.CloseComponent();
                }));
                content.CloseComponent();
            }));
            card.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
