/*
 * Renders a label with its value below or beside it, showing the value as a link, as text with an
 * optional prefix and suffix, or as DefaultValue when it is null. Direction selects the flex
 * layout, and Label, plus Value by default, is inserted as HTML markup instead of escaped text.
 */
using Torrinix.AdminPortal.Utils.Extensions;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public class LabelValue : ComponentBase
{
	/// <summary>
	/// Custom CSS class applied to the root element
	/// </summary>
	[Parameter]
	public string Class { get; set; } = string.Empty;

	/// <summary>
	/// Corresponds to the style content attribute of HTML
	/// </summary>
	[Parameter]
	public string Style { get; set; } = string.Empty;

	/// <summary>
	/// Default value for value field when it is missing
	/// </summary>
	[Parameter]
	public string DefaultValue { get; set; } = "-";

	/// <summary>
	/// Align value which are shown
	/// </summary>
	[Parameter]
	public LabelValueDirection Direction { get; set; } = LabelValueDirection.COLUMN;

	/// <summary>
	/// Nullable, but only an explicit true selects link rendering; null and false both fall through
	/// to text.
	/// </summary>
	[Parameter]
	public bool? Hyperlink { get; set; } = false;

	/// <summary>
	/// Label
	/// </summary>
	[Parameter]
	public string Label { get; set; }

	/// <summary>
	/// Inline value to front (only for text visualization)
	/// </summary>
	[Parameter]
	public string Prefix { get; set; }

	/// <summary>
	/// Inline value to back (only after value)
	/// </summary>
	[Parameter]
	public string Suffix { get; set; }

	/// <summary>
	/// Value
	/// </summary>
	[Parameter]
	public string Value { get; set; }

	/// <summary>
	/// When true the value is written as raw HTML markup; when false it is HTML-encoded text.
	/// </summary>
	[Parameter]
	public bool AllowMarkupValue { get; set; } = true;

	protected override void BuildRenderTree(RenderTreeBuilder __builder)
	{
#nullable disable annotations
		__builder.OpenElement(0, "div");
		// For Class "card" and ROW this yields "card label-value d-flex flex-row"; any other
		// direction gives flex-column.
		__builder.AddAttribute(1, "class", Class + " label-value d-flex " + (Direction == LabelValueDirection.ROW ? "flex-row" : "flex-column"));
		__builder.AddAttribute(2, "style", Style);
		__builder.OpenElement(3, "div");
		__builder.AddAttribute(4, "class", "label");

		if(string.IsNullOrEmpty(Label))
		{
			// A null or empty label still renders a non-breaking space, which keeps the label
			// row's height.
			__builder.AddContent(5, (MarkupString)"&nbsp");
		}
		else
		{
			__builder.AddContent(6, (MarkupString)Label);
		}

		__builder.CloseElement();
		__builder.AddMarkupContent(7, "\n    ");
		__builder.OpenElement(8, "div");
		__builder.AddAttribute(9, "class", "value");

		// Prefix and Suffix are not rendered in the link branch, only the value text and its href.
		if(Hyperlink == true && Value is not null)
		{
			__builder.OpenComponent<MudLink>(10);
			__builder.AddAttribute(11, nameof(MudLink.Href), Value.GetHyperLink());
			__builder.AddAttribute(12, nameof(MudLink.Target), "_blank");

			__builder.AddAttribute(13, "ChildContent", (RenderFragment)(__builder2 =>
				{
					__builder2.AddContent(14, Value);
				}));

			__builder.CloseComponent();
		}
		else if(Value is not null)
		{
			__builder.AddContent(15, Prefix);
			__builder.AddContent(16, AllowMarkupValue ? (object)(MarkupString)Value : Value);
			__builder.AddContent(17, Suffix);
		}
		else
		{
			// Reached only when Value is null, e.g. showing "-" with the default.
			__builder.AddContent(18, DefaultValue);
		}

		__builder.CloseElement();
		__builder.CloseElement();

#nullable restore annotations
	}
}
