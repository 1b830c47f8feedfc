/*
 * Renders a labelled value as a row, with a large icon beside a stacked label and value, building
 * the MudBlazor tree by hand. Localized text comes from Loc on the SelmelixComponent base. A null
 * or empty value shows the localized Unknown text. A cost entry whose value is not the localized
 * free text gets a grey per-month suffix.
 */
using MudBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Torrinix.AdminPortal.Shared.Components.Apps;

public class AppDetailCard : SelmelixComponent
{
    [Parameter]
    public string Label { get; set; } = string.Empty;

    [Parameter]
    public string Value { get; set; } = string.Empty;

    [Parameter]
    public string Icon { get; set; } = string.Empty;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals, one per call site. Gaps such as the missing 7 and
        // 18 are allowed, and keeping the numbers constant lets Blazor diff renders correctly.
        builder.OpenComponent<MudStack>(0);
        builder.AddAttribute(1, "Row", true);
        builder.AddAttribute(2, "Spacing", 3);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudIcon>(4);
            content.AddAttribute(5, "Icon", Icon);
            content.AddAttribute(6, "Style", "font-size: 4rem;");
            content.CloseComponent();

            content.OpenComponent<MudStack>(8);
            content.AddAttribute(9, "Spacing", 1);
            content.AddAttribute(10, "Class", "justify-center");
            content.AddAttribute(11, "ChildContent", (RenderFragment)(texts =>
            {
                texts.OpenComponent<MudText>(12);
                texts.AddAttribute(13, "Typo", Typo.h3);
                texts.AddAttribute(14, "Style", "color: #777A7F; white-space: nowrap;");
                texts.AddAttribute(15, "Align", Align.Left);
                texts.AddAttribute(16, "ChildContent", (RenderFragment)(label => label.AddContent(17, Label)));
                texts.CloseComponent();

                texts.OpenComponent<MudText>(19);
                texts.AddAttribute(20, "Typo", Typo.body1);
                texts.AddAttribute(21, "Style", "color: #0E69A4; white-space: nowrap;");
                texts.AddAttribute(22, "ChildContent", (RenderFragment)(value =>
                {
                    value.AddContent(23, string.IsNullOrEmpty(Value) ? Loc["Unknown"].Value : Value);
                    // Cost is detected by text, so the suffix appears only when Label equals the
                    // localized cost label exactly.
                    if (Label.Equals(Loc["apps.detail.cost"].Value) && !Value.Equals(Loc["free"].Value))
                    {
                        value.OpenElement(24, "span");
                        value.AddAttribute(25, "style", "color: #777A7F;");
                        // Added as raw markup so the entity becomes a non-breaking space between
                        // the price and the suffix.
                        value.AddMarkupContent(26, "&nbsp ");
                        value.AddContent(27, Loc["app.mth"].Value);
                        value.CloseElement();
                    }
                }));
                texts.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
