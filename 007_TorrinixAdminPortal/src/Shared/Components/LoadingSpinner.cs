/*
 * Renders fixed markup: a div with the loading-spinner class and a test id, around four empty
 * divs. It takes no parameters.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Torrinix.AdminPortal.Shared.Components;

public class LoadingSpinner : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.AddMarkupContent(0, "<div class=\"loading-spinner\" data-testid=\"loading-spinner\" b-gfe8qs0f4a><div b-gfe8qs0f4a></div><div b-gfe8qs0f4a></div><div b-gfe8qs0f4a></div><div b-gfe8qs0f4a></div></div>");
    }
}
