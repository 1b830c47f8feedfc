/*
 * Swaps a container's content for a stack of placeholder rows while Loading is true, and otherwise
 * renders that content inside a div carrying the container's class, style and extra attributes.
 * Each entry of ExpectedLines yields one row, so the caller sets how many rows appear and which
 * shape each one ends in. The two branches never render together, because the loading branch
 * returns early.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public class LoadingContainer : MudContainer
{
    [Parameter]
    public bool Loading { get; set; }

    /// <summary>
    /// One entry per placeholder row. It must be set whenever Loading is true, because the loop
    /// reads its Length; an empty array renders nothing while loading.
    /// </summary>
    [Parameter]
    public SkeletonType[] ExpectedLines { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (Loading)
        {
            // Every row reuses the same sequence numbers, so rows are diffed by position. For
            // example, { Text, Circle } gives two rows, and the second one ends in a 36px circle.
            for (var i = 0; i < ExpectedLines.Length; i++)
            {
                __builder.OpenElement(0, "div");
                __builder.AddAttribute(1, "class", "d-flex flex-row flex-wrap line");
                __builder.AddAttribute(2, "b-6sfayg9soo");
                __builder.OpenComponent<MudSkeleton>(3);
                __builder.AddComponentParameter(4, "Width", "300px");
                __builder.AddComponentParameter(5, "Height", "24px");
                __builder.AddComponentParameter(6, "SkeletonType", SkeletonType.Text);
                __builder.AddComponentParameter(7, "Class", "d-flex align-self-center");
                __builder.CloseComponent();
                __builder.AddMarkupContent(8, "\n            ");
                __builder.OpenElement(9, "span");
                __builder.AddAttribute(10, "style", "width:200px");
                __builder.AddAttribute(11, "b-6sfayg9soo");
                // Only Rectangle and Circle get their own size. Any other value falls to the last
                // branch, a 200x32 skeleton with no SkeletonType passed, so MudSkeleton's default
                // shape applies.
                if (ExpectedLines[i] == SkeletonType.Rectangle)
                {
                    __builder.OpenComponent<MudSkeleton>(12);
                    __builder.AddComponentParameter(13, "Width", "200px");
                    __builder.AddComponentParameter(14, "Height", "32px");
                    __builder.AddComponentParameter(15, "SkeletonType", SkeletonType.Rectangle);
                    __builder.CloseComponent();
                }
                else if (ExpectedLines[i] == SkeletonType.Circle)
                {
                    __builder.OpenComponent<MudSkeleton>(16);
                    __builder.AddComponentParameter(17, "Width", "36px");
                    __builder.AddComponentParameter(18, "Height", "36px");
                    __builder.AddComponentParameter(19, "SkeletonType", SkeletonType.Circle);
                    __builder.CloseComponent();
                }
                else
                {
                    __builder.OpenComponent<MudSkeleton>(20);
                    __builder.AddComponentParameter(21, "Width", "200px");
                    __builder.AddComponentParameter(22, "Height", "32px");
                    __builder.CloseComponent();
                }
                __builder.CloseElement();
                __builder.CloseElement();
            }

            return;
        }

        __builder.OpenElement(23, "div");
        // Class and style are added after the spread attributes, so they win over any class or
        // style keys the caller passed in.
        __builder.AddMultipleAttributes(24, (IEnumerable<KeyValuePair<string, object>>)(Dictionary<string, object>)UserAttributes);
        __builder.AddAttribute(25, "class", Classname);
        __builder.AddAttribute(26, "style", Style);
        __builder.AddAttribute(27, "b-6sfayg9soo");
        __builder.AddContent(28, ChildContent);
        __builder.CloseElement();
    }
}
