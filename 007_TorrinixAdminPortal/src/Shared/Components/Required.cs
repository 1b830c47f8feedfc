/*
 * Renders one red asterisk inside a span. It takes no parameters, so its output never changes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Torrinix.AdminPortal.Shared.Components;

public class Required : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.AddMarkupContent(0, "<span style=\"color:red\">*</span>");
    }
}
