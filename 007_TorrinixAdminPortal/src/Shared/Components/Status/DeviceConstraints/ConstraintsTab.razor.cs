/*
 * Renders a device's constraints tab: a localized description, a chart, and a card that holds a
 * grid, all inside a full-width paper and container. The render tree is built by hand in three
 * stages. Each stage is passed as the child content of the component opened before it:
 * BuildRenderTree, then BuildContainerContent, then BuildConstraintsCard. IsOnline, Id and
 * TimeZone go unchanged to both ControlsChart and ControlsGrid, so both children show the same
 * device, online state and time zone.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints;

/// <summary>
/// The Authorize attribute marks this component as needing an authenticated user.
/// </summary>
[Authorize]
public class ConstraintsTab : SelmelixComponent
{
    /// <summary>
    /// Are any of the controls device online?
    /// </summary>
    [Parameter]
    public bool IsOnline { get; set; }

    /// <summary>
    /// The Selmelix unit's Id.
    /// </summary>
    [Parameter]
    public Guid Id { get; set; } = Guid.Empty;

    /// <summary>
    /// The currently selected timezone.
    /// </summary>
    [Parameter]
    public string TimeZone { get; set; } = "America/Toronto";

    /// <summary>
    /// Sequence numbers here and in both helpers are fixed literals, unique across the component
    /// and rising in source order. Blazor's diff matches frames by them, so any new frame needs a
    /// fresh literal, not a reused or computed one.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "constraints-tab");
        builder.AddAttribute(2, "b-gmar0u8wet");
        builder.OpenComponent<MudPaper>(3);
        // The paper's content opens the container, and the container's content comes from
        // BuildContainerContent through a method-group RenderFragment.
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(paper =>
        {
            paper.OpenComponent<MudContainer>(5);
            // MaxWidth.False stops the container from being capped at a breakpoint width, so it
            // fills the paper.
            paper.AddComponentParameter(6, "MaxWidth", MaxWidth.False);
            paper.AddComponentParameter(7, "Class", "pb-7");
            paper.AddAttribute(8, "ChildContent", (RenderFragment)BuildContainerContent);
            paper.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildContainerContent(RenderTreeBuilder container)
    {
        container.OpenComponent<MudText>(9);
        container.AddComponentParameter(10, "Typo", Typo.h5);
        container.AddComponentParameter(11, "Class", "pl-6 pb-2 pt-2");
        // The heading color is read from the light palette's GrayLight entry on each render and
        // placed in an inline style.
        container.AddComponentParameter(12, "Style", "color: " + MainLayout.ThemeManager.Theme.PaletteLight.GrayLight);
        container.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            text.AddContent(14, (string)Loc["constraints.description"])));
        container.CloseComponent();
        // These markup strings add only whitespace between sibling components and carry no
        // content.
        container.AddMarkupContent(15, "\n\n            ");

        container.OpenComponent<ControlsChart>(16);
        // The chart gets the same device id, online flag and time zone as the grid in the card
        // below.
        container.AddComponentParameter(17, "DeviceId", Id);
        container.AddComponentParameter(18, "IsOnline", IsOnline);
        container.AddComponentParameter(19, "TimeZone", TimeZone);
        container.CloseComponent();
        container.AddMarkupContent(20, "\n\n            ");

        container.OpenComponent<MudPaper>(21);
        // Children stack in a column on small screens and sit in a row from the md breakpoint up,
        // wrapping when needed.
        container.AddComponentParameter(22, "Class", "gap-4 d-flex flex-md-row flex-column flex-wrap");
        container.AddComponentParameter(23, "Elevation", 0);
        container.AddComponentParameter(24, "Style", "width: 100%;");
        container.AddAttribute(25, "ChildContent", (RenderFragment)BuildConstraintsCard);
        container.CloseComponent();
    }

    private void BuildConstraintsCard(RenderTreeBuilder row)
    {
        row.OpenComponent<MudCard>(26);
        row.AddComponentParameter(27, "Outlined", true);
        row.AddComponentParameter(28, "Style", "width: 100%;");
        row.AddAttribute(29, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<MudCardHeader>(30);
            card.AddAttribute(31, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudText>(32);
                header.AddComponentParameter(33, "Typo", Typo.h2);
                header.AddAttribute(34, "ChildContent", (RenderFragment)(title =>
                    title.AddContent(35, (string)Loc["dt.constraints.title"])));
                header.CloseComponent();
            }));
            card.CloseComponent();
            card.AddMarkupContent(36, "\n                    ");

            card.OpenComponent<MudDivider>(37);
            card.AddComponentParameter(38, "DividerType", DividerType.Middle);
            card.CloseComponent();
            card.AddMarkupContent(39, "\n                    ");

            card.OpenComponent<MudCardContent>(40);
            // pa-0 here and px-0 on the inner paper remove padding, so the div's pl-4 pr-4 pb-5
            // alone sets the grid's spacing.
            card.AddComponentParameter(41, "Class", "pa-0");
            card.AddAttribute(42, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudPaper>(43);
                content.AddComponentParameter(44, "Elevation", 0);
                content.AddComponentParameter(45, "Square", true);
                content.AddComponentParameter(46, "Class", "px-0");
                content.AddAttribute(47, "ChildContent", (RenderFragment)(inner =>
                {
                    inner.OpenElement(48, "div");
                    inner.AddAttribute(49, "class", "d-flex flex-column gap-4 pl-4 pr-4 pb-5");
                    inner.AddAttribute(50, "b-gmar0u8wet");
                    // ControlsGrid is the card's only content, and it takes its three parameters
                    // directly from this component.
                    inner.OpenComponent<ControlsGrid>(51);
                    inner.AddComponentParameter(52, "DeviceId", Id);
                    inner.AddComponentParameter(53, "IsOnline", IsOnline);
                    inner.AddComponentParameter(54, "TimeZone", TimeZone);
                    inner.CloseComponent();
                    inner.CloseElement();
                }));
                content.CloseComponent();
            }));
            card.CloseComponent();
        }));
        row.CloseComponent();
    }
}
