/*
 * Renders one labelled reading as a MudChip inside a status-chip span, made of a colour marker,
 * Label1 and Value1, and an optional Label2/Value2 segment with an arrow. Each part appears only
 * when its strings are non-empty, so a caller hides a part by passing an empty string or null.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Torrinix.AdminPortal.Shared.Components.Status.Forecast;

public class LiveValueChip : SelmelixComponent
{
	/// <summary>
	/// Every parameter defaults to an empty string, which the checks below treat as absent.
	/// </summary>
	[Parameter]
	public string Label1 { get; set; } = string.Empty;

	[Parameter]
	public string Value1 { get; set; } = string.Empty;

	[Parameter]
	public string Label2 { get; set; } = string.Empty;

	[Parameter]
	public string Arrow { get; set; } = string.Empty;

	[Parameter]
	public string Value2 { get; set; } = string.Empty;

	[Parameter]
	public string Color { get; set; } = string.Empty;

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// The outer span is always emitted, so a chip with nothing to show still leaves an empty
		// status-chip span in the layout.
		builder.OpenElement(0, "span");
		builder.AddAttribute(1, "class", "status-chip");
		builder.AddAttribute(2, "b-58rb4gocsm");
		// Both first-segment strings must be non-empty; otherwise nothing inside the span is
		// drawn, not even the second segment.
		if (!string.IsNullOrEmpty(Label1) && !string.IsNullOrEmpty(Value1))
		{
			builder.OpenComponent<MudBlazor.MudChip<string>>(3);
			builder.AddComponentParameter(4, "Variant", (MudBlazor.Variant?)MudBlazor.Variant.Filled);
			builder.AddComponentParameter(5, "Style", "background: #1C262F;");
			builder.AddComponentParameter(6, "Class", "ml-0");
			builder.AddAttribute(7, "ChildContent", (RenderFragment)delegate (RenderTreeBuilder __builder2)
			{
				__builder2.OpenElement(8, "div");
				__builder2.AddAttribute(9, "style", "white-space: nowrap;");
				__builder2.AddAttribute(10, "b-58rb4gocsm");
				__builder2.OpenElement(11, "span");
				// Color only becomes the class of this empty span, so the marker's look depends
				// entirely on the styles for that class name.
				__builder2.AddAttribute(12, "class", Color);
				__builder2.AddAttribute(13, "b-58rb4gocsm");
				__builder2.CloseElement();
				__builder2.AddMarkupContent(14, "\n                ");
				__builder2.OpenElement(15, "span");
				__builder2.AddAttribute(16, "class", "align-self-center label");
				__builder2.AddAttribute(17, "b-58rb4gocsm");
				__builder2.AddContent(18, Label1);
				__builder2.AddContent(19, ": ");
				__builder2.CloseElement();
				__builder2.AddMarkupContent(20, "\n                ");
				__builder2.OpenElement(21, "span");
				__builder2.AddAttribute(22, "class", "align-self-center value");
				__builder2.AddAttribute(23, "b-58rb4gocsm");
				__builder2.AddContent(24, Value1);
				__builder2.CloseElement();
				// The second segment needs both Label2 and Value2; a value without a label, or a
				// label without a value, is dropped without notice.
				if (!string.IsNullOrEmpty(Label2) && !string.IsNullOrEmpty(Value2))
				{
					__builder2.AddMarkupContent(25, "<span class=\"align-self-center value\" b-58rb4gocsm> | </span>");
					__builder2.OpenElement(26, "span");
					__builder2.AddAttribute(27, "class", "align-self-center label");
					__builder2.AddAttribute(28, "b-58rb4gocsm");
					__builder2.AddContent(29, Label2);
					__builder2.AddContent(30, ": ");
					__builder2.CloseElement();
					// The arrow is optional even inside the second segment; when Arrow is empty,
					// the label is followed directly by Value2.
					if (!string.IsNullOrEmpty(Arrow))
					{
						__builder2.OpenElement(31, "span");
						__builder2.AddAttribute(32, "class", "align-self-center arrow");
						__builder2.AddAttribute(33, "b-58rb4gocsm");
						__builder2.AddContent(34, Arrow);
						// The spacing after the arrow is added as raw markup inside the arrow
						// span, not as escaped text.
						__builder2.AddMarkupContent(35, " &nbsp ");
						__builder2.CloseElement();
					}
					__builder2.OpenElement(36, "span");
					__builder2.AddAttribute(37, "class", "align-self-center value");
					__builder2.AddAttribute(38, "b-58rb4gocsm");
					__builder2.AddContent(39, Value2);
					__builder2.CloseElement();
				}
				__builder2.CloseElement();
			}
			);
			builder.CloseComponent();
		}
		builder.CloseElement();
	}
}
