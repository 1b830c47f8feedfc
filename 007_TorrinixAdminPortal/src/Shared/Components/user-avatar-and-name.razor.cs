/*
 * Renders a user's initials in a dark avatar and the name as text, and each part can be switched
 * on or off on its own. With both flags false it renders nothing. There is no wrapping element, so
 * the avatar and text sit directly in the parent's layout.
 */
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public class UserAvatarAndName : ComponentBase
{
    [Parameter]
    public bool InitialsVisible { get; set; } = true;

    [Parameter]
    public bool NameVisible { get; set; } = true;

    [Parameter]
    public string Name { get; set; } = string.Empty;

    [Parameter]
    public string NameClass { get; set; } = string.Empty;

    [Parameter]
    public Typo TypoName { get; set; } = Typo.h5;

    [Parameter]
    public int NameFontWeight { get; set; }

    [Parameter]
    public MudBlazor.Size SizeInitials { get; set; }

    private string GetFontWeight()
    {
        // Zero, which is the default, and negative values add no style, so the text keeps whatever
        // weight its styling gives; 600 gives "font-weight:600;".
        if (NameFontWeight <= 0)
        {
            return string.Empty;
        }

        return $"font-weight:{NameFontWeight};";
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (InitialsVisible)
        {
            builder.OpenComponent<MudAvatar>(0);
            builder.AddComponentParameter(1, "Class", "user-avatar-initials");
            // SizeInitials has no initializer, so an unset value is the enum's default member.
            builder.AddComponentParameter(2, "Size", SizeInitials);
            builder.AddComponentParameter(3, "Color", Color.Dark);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
            {
                // Initials are derived from Name by NameExtensions.GetUserInitial on each render,
                // so they follow changes to Name.
                content.AddContent(5, NameExtensions.GetUserInitial(Name));
            }));
            builder.CloseComponent();
        }

        if (NameVisible)
        {
            builder.OpenComponent<MudText>(6);
            builder.AddComponentParameter(7, "Class", NameClass);
            builder.AddComponentParameter(8, "Typo", TypoName);
            builder.AddComponentParameter(9, "Style", GetFontWeight());
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(content =>
            {
                content.AddContent(11, Name);
            }));
            builder.CloseComponent();
        }
    }
}
