/*
 * Renders an authorized page that lists applications grouped by category, each shown as a
 * clickable card button. OnInitialized groups the Apps parameter once into appsByCategories,
 * sorted by category key. BuildRenderTree then walks that dictionary and emits a localized heading
 * and a wrapping row of buttons for each category. Clicking a button only passes the app's Id to
 * the parent through OnAppSelected, and the parent decides what happens next. All fixed text comes
 * from localized keys looked up through Loc.
 */
using Torrinix.Actors.HesApplications;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.App;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Apps;

[Authorize]
[Layout(typeof(MainLayout))]
public class AppHub : SelmelixComponent
{
    /// <summary>
    /// Filled by OnInitialized. Within each list, apps keep the order they had in Apps, because
    /// GroupBy preserves source order inside a group.
    /// </summary>
    private Dictionary<Categories, List<Application>> appsByCategories = new();

    [Inject]
    protected IAppService AppService { get; set; } = default!;

    [Parameter]
    public EventCallback<Guid> OnAppSelected { get; set; }

    [Parameter]
    public List<Application> Apps { get; set; } = [];

    /// <summary>
    /// Runs once, after parameters are set and before the first render, so the first render already
    /// has grouped data.
    /// </summary>
    protected override void OnInitialized()
    {
        // Each category becomes one list. For example, Apps [A(X), B(Y), C(X)] gives X:[A,C] and
        // Y:[B], with the groups sorted by the Categories key.
        appsByCategories = Apps.GroupBy(a => a.Catagory).OrderBy(c => c.Key)
                .ToDictionary(c => c.Key, c => c.ToList());
    }

    private async Task OnAppClickAsync(Guid appId)
    {
         // If the parent bound no handler, InvokeAsync completes without doing anything.
         await OnAppSelected.InvokeAsync(appId);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals so Blazor's diff can match frames between renders.
        // Inside the loops the same numbers repeat on each iteration, which is how a given frame
        // is identified for every item.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "app-hub ma-4");
        builder.AddAttribute(2, "b-q823jc3y3d");

        builder.OpenComponent<MudText>(3);
        builder.AddComponentParameter(4, "Typo", Typo.h1);
        builder.AddComponentParameter(5, "Class", "mb-4");
        builder.AddComponentParameter(6, "data-testid", "apphub-title");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(title =>
        {
            title.AddContent(8, (string)Loc["app.apphub.title"]);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(9, "\n    ");

        builder.OpenComponent<MudText>(10);
        builder.AddComponentParameter(11, "Typo", Typo.body2);
        builder.AddAttribute(12, "ChildContent", (RenderFragment)(description =>
        {
            description.AddContent(13, (string)Loc["app.apphub.description"]);
        }));
        builder.CloseComponent();

        if (appsByCategories != null)
        {
            // One-based counters that feed the data-testid below. categoryIndex follows the
            // dictionary's enumeration, and appIndex restarts at 1 for each category.
            var categoryIndex = 1;
            foreach (var category in appsByCategories)
            {
                var appIndex = 1;

                builder.OpenComponent<MudText>(14);
                builder.AddComponentParameter(15, "Class", "mt-8 mb-4");
                builder.AddComponentParameter(16, "Typo", Typo.h2);
                builder.AddAttribute(17, "ChildContent", (RenderFragment)(header =>
                {
                    // The heading key is "app." plus the lower-cased enum member name, so a member
                    // named Tools would look up "app.tools".
                    header.AddContent(18, (string)Loc["app." + category.Key.ToString().ToLower()]);
                }));
                builder.CloseComponent();
                builder.AddMarkupContent(19, "\n            ");

                builder.OpenElement(20, "div");
                builder.AddAttribute(21, "class", "gap-x-6 gap-y-4 d-flex flex-wrap");
                builder.AddAttribute(22, "b-q823jc3y3d");
                foreach (var app in category.Value)
                {
                    builder.OpenComponent<MudButton>(23);
                    // For example, the second app of the first category gets "apps-button-1-2".
                    builder.AddComponentParameter(24, "data-testid", $"apps-button-{categoryIndex}-{appIndex}");
                    builder.AddComponentParameter(25, "Class", "app-btn");
                    builder.AddComponentParameter(26, "Variant", Variant.Text);
                    builder.AddComponentParameter(27, "OnClick",
                        EventCallback.Factory.Create<MouseEventArgs>(this, () => OnAppClickAsync(app.Id)));
                    builder.AddAttribute(28, "ChildContent", (RenderFragment)(button =>
                    {
                        button.OpenComponent<MudStack>(29);
                        button.AddComponentParameter(30, "Row", true);
                        button.AddComponentParameter(31, "Spacing", 4);
                        button.AddComponentParameter(32, "Style", "width:300px ; min-height : 50px;");
                        button.AddAttribute(33, "ChildContent", (RenderFragment)(row =>
                        {
                            row.OpenComponent<MudIcon>(34);
                            // The icon is handed to MudIcon as-is with a 66 by 66 view box, so its
                            // drawing is scaled from that coordinate space to the 4rem font size.
                            row.AddComponentParameter(35, "Icon", app.Icon);
                            row.AddComponentParameter(36, "Style", "font-size: 4rem;");
                            row.AddComponentParameter(37, "ViewBox", "0 0 66 66");
                            row.CloseComponent();
                            row.AddMarkupContent(38, "\n\n                             ");

                            row.OpenComponent<MudStack>(39);
                            row.AddComponentParameter(40, "Spacing", 0);
                            row.AddComponentParameter(41, "Row", false);
                            row.AddComponentParameter(42, "AlignItems", (AlignItems?)AlignItems.Start);
                            row.AddComponentParameter(43, "Justify", (Justify?)Justify.FlexStart);
                            row.AddAttribute(44, "ChildContent", (RenderFragment)(details =>
                            {
                                details.OpenComponent<MudText>(45);
                                details.AddComponentParameter(46, "Typo", Typo.h3);
                                details.AddComponentParameter(47, "Style", "color: #0E69A4;");
                                details.AddComponentParameter(48, "Align", Align.Left);
                                details.AddAttribute(49, "ChildContent", (RenderFragment)(name =>
                                {
                                    name.AddContent(50, app.Name);
                                }));
                                details.CloseComponent();
                                details.AddMarkupContent(51, "\n                                 ");

                                details.OpenComponent<MudText>(52);
                                details.AddComponentParameter(53, "Typo", Typo.body2);
                                details.AddComponentParameter(54, "Style", "color: #686E74;");
                                details.AddAttribute(55, "ChildContent", (RenderFragment)(developer =>
                                {
                                    developer.AddContent(56, app.Developer);
                                }));
                                details.CloseComponent();

                                // Only an exact zero shows the localized free badge. Any other
                                // value, including a negative one, goes through the price line.
                                if (app.Price != 0d)
                                {
                                    details.OpenComponent<MudText>(57);
                                    details.AddComponentParameter(58, "Typo", Typo.body2);
                                    details.AddComponentParameter(59, "Color", Color.Primary);
                                    details.AddComponentParameter(60, "Inline", true);
                                    details.AddAttribute(61, "ChildContent", (RenderFragment)(price =>
                                    {
                                        price.AddContent(62, "$");
                                        // Truncates to two decimals rather than rounding. A price
                                        // of 9.999 becomes 999.9, floors to 999, and shows as
                                        // 9.99. The double-to-decimal cast throws for NaN,
                                        // infinities or values outside decimal's range.
                                        price.AddContent(63, Math.Floor(100m * (decimal)app.Price) / 100m);
                                        price.AddContent(64, " ");
                                        // The result reads, for example, "$9.99 " followed by the
                                        // localized per-month suffix.
                                        price.AddContent(65, (string)Loc["app.mth"]);
                                    }));
                                    details.CloseComponent();
                                }
                                else
                                {
                                    details.OpenComponent<MudText>(66);
                                    details.AddComponentParameter(67, "Class", "d-flex flex-column justify-center py-1 px-4 free");
                                    details.AddComponentParameter(68, "Style", "margin-top: initial !important; margin-bottom: initial !important;");
                                    details.AddComponentParameter(69, "Typo", Typo.body2);
                                    details.AddComponentParameter(70, "Color", Color.Primary);
                                    details.AddAttribute(71, "ChildContent", (RenderFragment)(free =>
                                    {
                                        free.AddContent(72, (string)Loc["free"]);
                                    }));
                                    details.CloseComponent();
                                }
                            }));
                            row.CloseComponent();
                        }));
                        button.CloseComponent();
                    }));
                    builder.CloseComponent();
                    appIndex++;
                }
                builder.CloseElement();
                categoryIndex++;
            }
        }

        builder.CloseElement();
    }
}
