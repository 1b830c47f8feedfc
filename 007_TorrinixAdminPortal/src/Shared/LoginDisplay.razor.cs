/*
 * Renders the sign-in area. When the AuthorizeView reports a signed-in user, it shows a greeting
 * with the user's name and a log-out button. Otherwise it builds the sign-in page twice, a desktop
 * version and a mobile version, each in a span with its own class. Both versions reuse
 * RenderBranding and RenderWave and link to authentication/login, while Logout navigates to
 * authentication/logout. The Action parameter is read once at initialization and turned into a
 * snackbar message, and all visible text except those messages comes from the injected localizer
 * by key.
 */
#pragma warning disable CA1050 // Declare types in namespaces
namespace Torrinix.AdminPortal.Shared;
#pragma warning restore CA1050 // Declare types in namespaces

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.Localization;
using MudBlazor;
using Torrinix.AdminPortal.Models.Resources;

public class LoginDisplay : LayoutComponentBase
{
    /// <summary>
    /// Compared against three fixed strings in OnInitialized; any other value adds no snackbar
    /// message.
    /// </summary>
    [Parameter]
    public string Action { get; set; } = "";

  protected override void OnInitialized()
  {
    // OnInitialized runs once per component instance, so a later change to Action on the same
    // instance adds no new message.
    switch (Action)
    {
      case "login-failed":
        // The text is wrapped in MarkupString, so the snackbar renders it as raw markup instead of
        // encoded text.
        Snackbar.Add(new MarkupString("Login failed"), Severity.Error);
        break;
      case "logout-failed":
        Snackbar.Add(new MarkupString("Logout failed"), Severity.Error);
        break;
      case "logged-out":
        Snackbar.Add(new MarkupString("Logout suceeded"), Severity.Success);
        break;
    }
  }

  private void Logout(MouseEventArgs args)
  {
    // Uses the WebAssembly authentication helper for logout navigation rather than a plain
    // NavigateTo to the same path.
    Navigation.NavigateToLogout("authentication/logout");
  }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // Every builder call carries a literal sequence number that the renderer uses to match frames
    // between renders. Numbers must stay fixed per call site and increase within one builder; each
    // child fragment lambda gets its own builder.
    builder.OpenElement(0, "span");
    builder.AddAttribute(1, "class", "login-display");
    builder.OpenComponent<AuthorizeView>(2);
    // AuthorizeView calls this fragment with the current AuthenticationState as context, and the
    // returned delegate writes into the child builder.
    builder.AddAttribute(3, "Authorized", (RenderFragment<AuthenticationState>)(context => authorized =>
    {
      authorized.AddContent(4, "Hello, ");
      // Identity can be null, and the conditional access then passes null, so only the surrounding
      // greeting text shows.
      authorized.AddContent(5, context.User.Identity?.Name);
      authorized.AddContent(6, "! ");
      authorized.OpenElement(7, "button");
      authorized.AddAttribute(8, "class", "nav-link btn btn-link");
      // Creating the callback with this as receiver ties the click to this component, so it
      // re-renders after Logout runs.
      authorized.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Logout));
      authorized.AddContent(10, "Log out");
      authorized.CloseElement();
    }));
    builder.AddAttribute(11, "NotAuthorized", (RenderFragment<AuthenticationState>)(context => notAuthorized =>
    {
      // Each region starts a fresh sequence-number space, so RenderDesktop and RenderMobile can
      // both number from 0 without colliding with each other or with this method.
      notAuthorized.OpenRegion(12);
      RenderDesktop(notAuthorized);
      notAuthorized.CloseRegion();
      notAuthorized.OpenRegion(13);
      RenderMobile(notAuthorized);
      notAuthorized.CloseRegion();
    }));
    builder.CloseComponent();
    builder.CloseElement();
  }

  private void RenderDesktop(RenderTreeBuilder builder)
  {
    // Desktop layout places two MudPaper panels side by side: a 66% gradient panel with the
    // branding and wave image, and a 33% white panel with the greeting, welcome text and sign-in
    // link.
    builder.OpenElement(0, "span");
    builder.AddAttribute(1, "class", "login-desktop");
    builder.OpenComponent<MudContainer>(2);
    builder.AddAttribute(3, "ChildContent", (RenderFragment)(container =>
    {
      container.OpenComponent<MudStack>(4);
      container.AddComponentParameter(5, "Spacing", 0);
      container.AddComponentParameter(6, "Row", true);
      container.AddComponentParameter(7, "Class", "height-100");
      container.AddAttribute(8, "ChildContent", (RenderFragment)(stack =>
      {
        stack.OpenElement(9, "div");
        stack.AddAttribute(10, "class", "d-flex flex-row flex-grow-1 height-100");

        stack.OpenComponent<MudPaper>(11);
        stack.AddComponentParameter(12, "Width", "66%");
        stack.AddComponentParameter(13, "Height", "100%");
        stack.AddComponentParameter(14, "Elevation", 0);
        stack.AddComponentParameter(15, "Square", true);
        stack.AddComponentParameter(16, "Class", "gradient");
        stack.AddAttribute(17, "ChildContent", (RenderFragment)(gradient =>
        {
          gradient.OpenElement(18, "div");
          gradient.AddAttribute(19, "style", "width:100%; height:55%");
          gradient.OpenRegion(20);
          // Branding sits in a div 55% tall, and the wave that follows sets its own height to 45%,
          // so together they fill the gradient panel.
          RenderBranding(gradient);
          gradient.CloseRegion();
          gradient.CloseElement();
          gradient.OpenRegion(21);
          RenderWave(gradient);
          gradient.CloseRegion();
        }));
        stack.CloseComponent();

        stack.OpenComponent<MudPaper>(22);
        stack.AddComponentParameter(23, "Width", "33%");
        stack.AddComponentParameter(24, "Height", "100%");
        stack.AddComponentParameter(25, "Elevation", 0);
        stack.AddComponentParameter(26, "Square", false);
        // Colors.Shades.White is a string, so it is concatenated straight into the inline style.
        stack.AddComponentParameter(27, "Style", "background-color:" + Colors.Shades.White);
        stack.AddAttribute(28, "ChildContent", (RenderFragment)(panel =>
        {
          panel.OpenElement(29, "div");
          panel.AddAttribute(30, "class", "d-flex flex-column flex-grow-1 align-center align-self-center height-100");
          // An empty spacer div above the text block; a matching one is added after it at the
          // bottom of the column.
          panel.AddMarkupContent(31, "<div class=\"d-flex flex-column flex-grow-1 align-start height-40\"></div>");
          panel.OpenElement(32, "div");
          panel.AddAttribute(33, "class", "d-flex flex-column flex-grow-0 align-center align-self-center height-45");
          panel.OpenElement(34, "div");
          panel.AddAttribute(35, "class", "align-start");
          panel.OpenComponent<MudText>(36);
          panel.AddComponentParameter(37, "Typo", Typo.h2);
          panel.AddComponentParameter(38, "Class", "text-black");
          panel.AddAttribute(39, "ChildContent", (RenderFragment)(text => text.AddContent(40, Loc["helloagain"].Value)));
          panel.CloseComponent();
          panel.OpenComponent<MudText>(41);
          panel.AddComponentParameter(42, "Typo", Typo.body1);
          panel.AddComponentParameter(43, "Class", "text-black");
          panel.AddAttribute(44, "ChildContent", (RenderFragment)(text => text.AddContent(45, Loc["welcomeback"].Value)));
          panel.CloseComponent();
          // A plain anchor carrying MudBlazor's filled-button classes, so it looks like a button
          // but navigates as an ordinary link.
          panel.OpenElement(46, "a");
          panel.AddAttribute(47, "href", "authentication/login");
          panel.AddAttribute(48, "style", "text-transform: none; width: 200px; margin-top: 25px;");
          panel.AddAttribute(49, "class", "mud-button-root mud-button mud-button-filled mud-button-filled-dark mud-button-filled-size-medium mud-ripple");
          panel.AddContent(50, Loc["login"].Value);
          panel.CloseElement();
          // These two calls close the text block and the centered column, so the bottom spacer
          // that follows lands inside the outer column and not inside the text block.
          panel.CloseElement();
          panel.CloseElement();
          panel.AddMarkupContent(51, "<div class=\"d-flex flex-column flex-grow-0 align-start height-15\"></div>");
          panel.CloseElement();
        }));
        stack.CloseComponent();

        stack.CloseElement();
      }));
      container.CloseComponent();
    }));
    builder.CloseComponent();
    builder.CloseElement();
  }

  private void RenderMobile(RenderTreeBuilder builder)
  {
    // Mobile layout uses one full-width gradient panel and puts the sign-in link inside it,
    // between branding and wave, instead of in a separate white panel.
    builder.OpenElement(0, "span");
    builder.AddAttribute(1, "class", "login-mobile");
    builder.OpenComponent<MudContainer>(2);
    builder.AddAttribute(3, "ChildContent", (RenderFragment)(container =>
    {
      container.OpenComponent<MudStack>(4);
      container.AddComponentParameter(5, "Spacing", 0);
      container.AddComponentParameter(6, "Row", true);
      container.AddComponentParameter(7, "Class", "height-100");
      container.AddAttribute(8, "ChildContent", (RenderFragment)(stack =>
      {
        stack.OpenElement(9, "div");
        stack.AddAttribute(10, "class", "d-flex flex-row flex-grow-1 height-100");
        stack.OpenComponent<MudPaper>(11);
        stack.AddComponentParameter(12, "Width", "100%");
        stack.AddComponentParameter(13, "Height", "100%");
        stack.AddComponentParameter(14, "Elevation", 0);
        stack.AddComponentParameter(15, "Square", true);
        stack.AddComponentParameter(16, "Class", "gradient");
        stack.AddAttribute(17, "ChildContent", (RenderFragment)(gradient =>
        {
          gradient.OpenElement(18, "div");
          gradient.AddAttribute(19, "style", "width:100%; height:55%");
          gradient.OpenRegion(20);
          RenderBranding(gradient);
          gradient.CloseRegion();
          // This div opens while the 55% div is still open, so the link sits under the branding
          // within that same block; the third CloseElement below closes the 55% div.
          gradient.OpenElement(21, "div");
          gradient.AddAttribute(22, "class", "text-align-center");
          gradient.OpenElement(23, "a");
          gradient.AddAttribute(24, "href", "authentication/login");
          gradient.AddAttribute(25, "class", "mud-button-root mud-button mud-button-filled mud-button-filled-dark mud-button-filled-size-medium mud-ripple login-button");
          gradient.AddContent(26, Loc["login"].Value);
          gradient.CloseElement();
          gradient.CloseElement();
          gradient.CloseElement();
          gradient.OpenRegion(27);
          RenderWave(gradient);
          gradient.CloseRegion();
        }));
        stack.CloseComponent();
        stack.CloseElement();
      }));
      container.CloseComponent();
    }));
    builder.CloseComponent();
    builder.CloseElement();
  }

  /// <summary>
  /// Emits two sibling divs: the logo, then a title block with two localized lines. It needs Loc,
  /// so unlike RenderWave it cannot be static.
  /// </summary>
  private void RenderBranding(RenderTreeBuilder builder)
  {
    builder.OpenElement(0, "div");
    builder.AddAttribute(1, "class", "d-flex flex-column flex-grow-0 align-start height-80");
    builder.OpenComponent<MudImage>(2);
    builder.AddComponentParameter(3, "Src", "images/login-logo.png");
    builder.AddComponentParameter(4, "Alt", "Selmelix");
    builder.AddComponentParameter(5, "Class", "logo-selmelix");
    builder.CloseComponent();
    builder.CloseElement();

    builder.OpenElement(6, "div");
    builder.AddAttribute(7, "class", "row align-items-start");
    builder.OpenElement(8, "div");
    builder.AddAttribute(9, "class", "d-flex flex-column flex-grow-0 align-center");
    builder.OpenElement(10, "div");
    builder.AddAttribute(11, "class", "align-start");
    builder.OpenComponent<MudText>(12);
    builder.AddComponentParameter(13, "Typo", Typo.h1);
    builder.AddComponentParameter(14, "Class", "text-white");
    builder.AddAttribute(15, "ChildContent", (RenderFragment)(text => text.AddContent(16, Loc["controlcenter"].Value)));
    builder.CloseComponent();
    builder.OpenComponent<MudText>(17);
    builder.AddComponentParameter(18, "Typo", Typo.h6);
    builder.AddComponentParameter(19, "Class", "text-white");
    builder.AddAttribute(20, "ChildContent", (RenderFragment)(text => text.AddContent(21, Loc["signin"].Value)));
    builder.CloseComponent();
    builder.CloseElement();
    builder.CloseElement();
    builder.CloseElement();
  }

  /// <summary>
  /// Static because it reads no instance state. Its 45% height complements the 55% block that
  /// callers render just before it.
  /// </summary>
  private static void RenderWave(RenderTreeBuilder builder)
  {
    builder.OpenElement(0, "div");
    builder.AddAttribute(1, "style", "width:100%; height:45%;");
    builder.AddAttribute(2, "class", "d-flex flex-column flex-grow-1 align-start align-items-end");
    builder.OpenComponent<MudImage>(3);
    builder.AddComponentParameter(4, "Src", "images/login-img.png");
    builder.AddComponentParameter(5, "Alt", "Selmelix");
    builder.AddComponentParameter(6, "Class", "wave");
    builder.CloseComponent();
    builder.CloseElement();
  }

  /// <summary>
  /// The null! initializers only silence nullable warnings. Property injection sets these before
  /// OnInitialized, which already uses Snackbar.
  /// </summary>
  [Inject]
  private ISnackbar Snackbar { get; set; } = null!;

  [Inject]
  private IStringLocalizer<SelmelixResources> Loc { get; set; } = null!;

  [Inject]
  private NavigationManager Navigation { get; set; } = null!;
}
