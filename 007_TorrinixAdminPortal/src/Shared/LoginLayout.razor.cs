/*
 * Provides the layout around the sign-in pages. OnInitialized fills a ThemeManagerTheme with one
 * font family across all typography levels and sets a light palette before the first render. Each
 * render passes that theme to MudThemeProvider and adds a MudSnackbarProvider so ISnackbar
 * messages have a place to appear. It then shows the routed Body inside MudLayout and
 * MudMainContent.
 */
#pragma warning disable CA1050 // Declare types in namespaces
namespace Torrinix.AdminPortal.Shared;
#pragma warning restore CA1050 // Declare types in namespaces

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using MudBlazor.ThemeManager;
using MudBlazor.Utilities;

public class LoginLayout : LayoutComponentBase
{
  /// <summary>
  /// Created with the instance and changed in place in OnInitialized, so the first render already
  /// sees the customized theme.
  /// </summary>
  private ThemeManagerTheme ThemeManager = new ThemeManagerTheme();

  protected override void OnInitialized()
  {
    // Sets the manager's own font setting; each typography entry below also names the family
    // explicitly.
    ThemeManager.FontFamily = "Poppins";
    ThemeManager.Theme.Typography.Default = new Default
    {
      FontFamily = ["Poppins"],
      FontWeight = 400,
      FontSize = "16px",
    };
    ThemeManager.Theme.Typography.H1 = new H1
    {
      FontFamily = ["Poppins"],
      FontWeight = 700,
      FontSize = "48px",
    };
    ThemeManager.Theme.Typography.H2 = new H2
    {
      FontFamily = ["Poppins"],
      FontWeight = 700,
      FontSize = "26px",
    };
    ThemeManager.Theme.Typography.H3 = new H3
    {
      FontFamily = ["Poppins"],
      FontWeight = 600,
      FontSize = "28px",
    };
    ThemeManager.Theme.Typography.H4 = new H4
    {
      FontFamily = ["Poppins"],
      FontWeight = 600,
      FontSize = "20px",
    };
    ThemeManager.Theme.Typography.H5 = new H5
    {
      FontFamily = ["Poppins"],
      FontWeight = 600,
      FontSize = "18px",
    };
    ThemeManager.Theme.Typography.H6 = new H6
    {
      FontFamily = ["Poppins"],
      FontWeight = 500,
      FontSize = "16px",
    };
    ThemeManager.Theme.Typography.Body1 = new Body1
    {
      FontFamily = ["Poppins"],
      FontWeight = 400,
      FontSize = "18px",
    };
    ThemeManager.Theme.Typography.Body2 = new Body2
    {
      FontFamily = ["Poppins"],
      FontWeight = 400,
      FontSize = "14px",
    };
    ThemeManager.Theme.Typography.Default = new Default
    {
      FontFamily = ["Poppins"],
      FontWeight = 400,
      FontSize = "16px",
    };
    ThemeManager.Theme.PaletteLight.TextPrimary = new MudColor("#555");
    ThemeManager.Theme.PaletteLight.TextSecondary = new MudColor("#0475B9");
    ThemeManager.Theme.PaletteLight.Primary = new MudColor("#0475b9");
    ThemeManager.Theme.PaletteLight.Secondary = new MudColor("5d6c80");
    ThemeManager.Theme.PaletteLight.AppbarBackground = new MudColor("#e0e0e0ff");
    // Colors.Shades values are strings, so they are cast to MudColor for the palette.
    ThemeManager.Theme.PaletteLight.White = (MudColor)Colors.Shades.White;
    ThemeManager.Theme.PaletteLight.Black = (MudColor)Colors.Shades.Black;

    StateHasChanged();
  }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.OpenComponent<MudThemeProvider>(0);
    // The same theme object is passed on every render.
    builder.AddComponentParameter(1, "Theme", ThemeManager.Theme);
    builder.CloseComponent();
    builder.OpenComponent<MudSnackbarProvider>(2);
    builder.CloseComponent();
    builder.OpenElement(3, "span");
    builder.AddAttribute(4, "class", "login-layout");
    builder.OpenComponent<MudLayout>(5);
    builder.AddAttribute(6, "ChildContent", (RenderFragment)(layout =>
    {
      layout.OpenComponent<MudMainContent>(7);
      layout.AddComponentParameter(8, "Class", "login-main-layout");
      // Body is the page content the router supplies to this layout.
      layout.AddAttribute(9, "ChildContent", (RenderFragment)(main => main.AddContent(10, Body)));
      layout.CloseComponent();
    }));
    builder.CloseComponent();
    builder.CloseElement();
  }
}
