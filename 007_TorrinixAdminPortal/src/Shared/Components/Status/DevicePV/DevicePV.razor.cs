/*
 * Shows a PV unit's readings as an outlined half-length card with three rows: communication state,
 * power and voltage, then current and curtail. BuildRenderTree lays out the header, the divider
 * and three MudPaper rows, and hands each row's body to a private render method that reads
 * PvDetails and IsOnline. When IsOnline is false, every value is passed as null. The numeric
 * readings are formatted with at most one decimal place.
 */
using Microsoft.AspNetCore.Authorization;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Status.DevicePV;

[Authorize]
public class DevicePV : SelmelixComponent
{
    /// <summary>
    /// This is declared non-null with null!, but it is read through ?. everywhere below, so a
    /// missing value yields null readings instead of an exception.
    /// </summary>
    [Parameter]
    public DevicePVDetails PvDetails { get; set; } = null!;
    [Parameter]
    public bool IsOnline { get; set; }

    #region Methods
    /// <summary>
    /// Returns "green" only when PvDetails reports CommunicationState.Online. Any other state, or a
    /// null PvDetails, gives "red". It ignores IsOnline, so it can disagree with whether the values
    /// are shown.
    /// </summary>
    public string GetStateColor()
    {
        return PvDetails?.CommunicationState == Actors.Devices.Selmelix.Components.CommunicationState.Online ? "green" : "red";
    }
    #endregion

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
                    text.AddContent(9, Loc["PV"].Value);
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
                content.AddComponentParameter(17, "Class", "d-flex flex-md-row flex-column flex-grow-1 ma-0");
                content.AddComponentParameter(18, "Elevation", 0);
                // The row bodies are method groups. Their sequence numbers (20–22, 28–38, 44–54)
                // fill the gaps left here, so each number stays unique and constant across the
                // component.
                content.AddAttribute(19, "ChildContent", (RenderFragment)RenderState);
                content.CloseComponent();
                content.AddMarkupContent(23, "\n\n        ");
                content.OpenComponent<MudPaper>(24);
                content.AddComponentParameter(25, "Class", "d-flex flex-md-row flex-column flex-grow-1 ma-0");
                content.AddComponentParameter(26, "Elevation", 0);
                content.AddAttribute(27, "ChildContent", (RenderFragment)RenderPowerAndVoltage);
                content.CloseComponent();
                content.AddMarkupContent(39, "\n\n        ");
                content.OpenComponent<MudPaper>(40);
                content.AddComponentParameter(41, "Class", "d-flex flex-md-row flex-column flex-grow-1 ma-0");
                content.AddComponentParameter(42, "Elevation", 0);
                content.AddAttribute(43, "ChildContent", (RenderFragment)RenderCurrentAndCurtail);
                content.CloseComponent();
            }));
            card.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void RenderState(RenderTreeBuilder builder)
    {
        builder.OpenComponent<LabelValue>(20);
        builder.AddComponentParameter(21, "Label", Loc["state"].Value);
        // ToString gives the enum member name of CommunicationState. The state shows only when the
        // separate IsOnline parameter is true.
        builder.AddComponentParameter(22, "Value", IsOnline ? PvDetails?.CommunicationState.ToString() : null);
        builder.CloseComponent();
    }

    private void RenderPowerAndVoltage(RenderTreeBuilder builder)
    {
        builder.OpenComponent<LabelValue>(28);
        builder.AddComponentParameter(29, "Class", "mt-4");
        builder.AddComponentParameter(30, "Label", Loc["Power"].Value);
        // HasValue == true is false both when PvDetails is null and when Power has no value, so
        // the later PvDetails.Power access runs only when both exist. The converted value is
        // formatted with "0.#", which keeps at most one decimal and drops a trailing zero: 4.0
        // shows as 4 and 4.56 as 4.6.
        builder.AddComponentParameter(31, "Value", IsOnline && PvDetails?.Power.HasValue == true
            ? MathExtension.WattsToKiloWatts(PvDetails.Power).ToString("0.#")
            : null);
        builder.AddComponentParameter(32, "Suffix", " kW");
        builder.CloseComponent();
        builder.AddMarkupContent(33, "\n            ");
        builder.OpenComponent<LabelValue>(34);
        builder.AddComponentParameter(35, "Class", "mt-4");
        builder.AddComponentParameter(36, "Label", Loc["voltage"].Value);
        // Voltage, current and curtail apply ?. to the nullable reading itself, so a missing
        // reading becomes null. Unlike power, they are formatted directly with no unit conversion.
        builder.AddComponentParameter(37, "Value", IsOnline ? PvDetails?.Voltage?.ToString("0.#") : null);
        builder.AddComponentParameter(38, "Suffix", " V");
        builder.CloseComponent();
    }

    private void RenderCurrentAndCurtail(RenderTreeBuilder builder)
    {
        builder.OpenComponent<LabelValue>(44);
        builder.AddComponentParameter(45, "Class", "mt-4");
        builder.AddComponentParameter(46, "Label", Loc["current"].Value);
        builder.AddComponentParameter(47, "Value", IsOnline ? PvDetails?.Current?.ToString("0.#") : null);
        builder.AddComponentParameter(48, "Suffix", " A");
        builder.CloseComponent();
        builder.AddMarkupContent(49, "\n            ");
        builder.OpenComponent<LabelValue>(50);
        builder.AddComponentParameter(51, "Class", "mt-4");
        builder.AddComponentParameter(52, "Label", Loc["curtail"].Value);
        builder.AddComponentParameter(53, "Value", IsOnline ? PvDetails?.Curtail?.ToString("0.#") : null);
        // Curtail is labelled kW straight from PvDetails.Curtail, whereas the kW power figure goes
        // through WattsToKiloWatts first.
        builder.AddComponentParameter(54, "Suffix", " kW");
        builder.CloseComponent();
    }
}
