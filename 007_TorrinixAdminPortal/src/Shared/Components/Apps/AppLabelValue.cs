/*
 * Renders a label above a value in a vertical stack, with special formatting when the label is the
 * localized cost label. A cost of exactly "0" becomes a localized free badge. Any other cost is
 * shown as a dollar amount followed by the localized per-month suffix, and other labels show their
 * value unchanged. The Class parameter is passed straight to the outer MudStack.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Apps;

public class AppLabelValue : SelmelixComponent
{
    [Parameter]
    public string Label { get; set; } = string.Empty;

    [Parameter]
    public string Value { get; set; } = string.Empty;

    [Parameter]
    public string Class { get; set; } = string.Empty;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Class", Class);
        builder.AddComponentParameter(2, "Spacing", 1);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<MudText>(4);
            stack.AddComponentParameter(5, "Typo", Typo.h3);
            stack.AddComponentParameter(6, "Style", "color: #81868B; white-space: nowrap;");
            stack.AddComponentParameter(7, "Align", Align.Left);
            stack.AddAttribute(8, "ChildContent", (RenderFragment)(label =>
            {
                label.AddContent(9, Label);
            }));
            stack.CloseComponent();

            // The cost case is detected by comparing Label with the localized text, so callers
            // must pass that exact localized string. Value must be the literal "0": "0.00" takes
            // the other branch and renders "$0.00" plus the suffix.
            if (Label.Equals((string)Loc["apps.detail.cost"]) && Value.Equals("0"))
            {
                stack.OpenComponent<MudText>(10);
                stack.AddComponentParameter(11, "Class", "d-flex flex-column justify-center py-1 px-4 free");
                stack.AddComponentParameter(12, "Typo", Typo.body2);
                stack.AddComponentParameter(13, "Color", Color.Primary);
                stack.AddComponentParameter(14, "Align", Align.Right);
                stack.AddAttribute(15, "ChildContent", (RenderFragment)(free =>
                {
                    free.AddContent(16, (string)Loc["free"]);
                }));
                stack.CloseComponent();
            }
            else
            {
                stack.OpenComponent<MudText>(17);
                stack.AddComponentParameter(18, "Typo", Typo.body1);
                stack.AddComponentParameter(19, "Class", "value");
                stack.AddComponentParameter(20, "Style", "color: #030E18;");
                stack.AddAttribute(21, "ChildContent", (RenderFragment)(value =>
                {
                    // For non-cost labels both affixes are empty, so the value is followed only by
                    // a trailing space. For a cost, a Value of "4.5" renders "$4.5 " plus the
                    // per-month text.
                    var isCost = Label.Equals((string)Loc["apps.detail.cost"]);
                    value.AddContent(22, isCost ? "$" : string.Empty);
                    value.AddContent(23, Value);
                    value.AddContent(24, " ");
                    value.AddContent(25, isCost ? (string)Loc["app.mth"] : string.Empty);
                }));
                stack.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }
}
