/*
 * Renders MudButton's element with a label that can switch to a spinner and text while an
 * operation runs. BuildRenderTree puts the base button's tag, link, disabled state, click handler
 * and element reference onto a MudElement, and hands it BuildLabel as its child content.
 * BuildLabel lays out the start icon, then either the spinner with LoadingText or the caller's
 * content, then the end icon.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public class MyProgressButton : MudButton
{
    [Parameter]
    public string LoadingText { get; set; } = "Loading...";

    /// <summary>
    /// Only changes the label. The disabled attribute comes from GetDisabledState, so clicks still
    /// reach OnClickHandler while this is true unless the button is disabled some other way.
    /// </summary>
    [Parameter]
    public bool Loading { get; set; }

    /// <summary>
    /// MudButton's own element (tag, classes, click, type, link, disabled state) with <see cref="BuildLabel"/> as its content.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<MudElement>(0);
        __builder.AddComponentParameter(1, "HtmlTag", HtmlTag);
        __builder.AddComponentParameter(2, "Class", Classname);
        __builder.AddComponentParameter(3, "Style", Style);
        __builder.AddMultipleAttributes(4, UserAttributes);
        __builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickHandler));
        __builder.AddAttribute(6, "type", ButtonType.ToDescriptionString());
        __builder.AddAttribute(7, "href", Href);
        __builder.AddAttribute(8, "target", Target);
        __builder.AddAttribute(9, "rel", GetRel());
        __builder.AddAttribute(10, "disabled", GetDisabledState());
        __builder.AddComponentParameter(11, "ClickPropagation", GetClickPropagation());
        // Ref sends the stored reference down, and RefChanged writes the new one back through
        // CaptureElementReference. This keeps the base class's _elementReference pointing at the
        // rendered element.
        __builder.AddComponentParameter(12, "Ref", _elementReference);
        __builder.AddComponentParameter(13, "RefChanged", EventCallback.Factory.Create<ElementReference>(this, CaptureElementReference));
        // Passed as a method group, so the label is built from the parameter values current at
        // each render of the element.
        __builder.AddComponentParameter(14, "ChildContent", (RenderFragment)BuildLabel);
        __builder.CloseComponent();
    }

    private void CaptureElementReference(ElementReference __value) { _elementReference = __value; }
    private void BuildLabel(RenderTreeBuilder __builder2)
    {
        __builder2.OpenElement(14, "span");
        __builder2.AddAttribute(15, "class", "mud-button-label");
        if (!string.IsNullOrWhiteSpace(StartIcon))
        {
            __builder2.OpenElement(16, "span");
            __builder2.AddAttribute(17, "class", StartIconClass);
            __builder2.OpenComponent<MudIcon>(18);
            __builder2.AddComponentParameter(19, "Icon", StartIcon);
            __builder2.AddComponentParameter(20, "Size", Size);
            __builder2.AddComponentParameter(21, "Color", IconColor);
            __builder2.CloseComponent();
            __builder2.CloseElement();
        }

        // The spinner and LoadingText replace ChildContent rather than sit beside it. The button
        // keeps its icons but hides its normal content while loading.
        if (Loading)
        {
            __builder2.OpenComponent<MudProgressCircular>(22);
            __builder2.AddComponentParameter(23, "Class", "ms-n1");
            __builder2.AddComponentParameter(24, "Size", MudBlazor.Size.Small);
            __builder2.AddComponentParameter(25, "Indeterminate", true);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(26, "\n            ");
            __builder2.OpenComponent<MudText>(27);
            __builder2.AddComponentParameter(28, "Class", "ms-2");
            __builder2.AddAttribute(29, "ChildContent", (RenderFragment)((__builder3) =>
            {
                // Read when the fragment runs, so a changed LoadingText shows on the next render.
                __builder3.AddContent(30, LoadingText);
            }));
            __builder2.CloseComponent();
        }
        else
        {
            __builder2.AddContent(31, ChildContent);
        }

        if (!string.IsNullOrWhiteSpace(EndIcon))
        {
            __builder2.OpenElement(32, "span");
            __builder2.AddAttribute(33, "class", EndIconClass);
            __builder2.OpenComponent<MudIcon>(34);
            __builder2.AddComponentParameter(35, "Icon", EndIcon);
            __builder2.AddComponentParameter(36, "Size", Size);
            __builder2.AddComponentParameter(37, "Color", IconColor);
            __builder2.CloseComponent();
            __builder2.CloseElement();
        }
        __builder2.CloseElement();
    }
}
