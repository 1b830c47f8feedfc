/*
 * Shows one application version as a collapsible MudBlazor panel, built by hand with
 * RenderTreeBuilder. The title row shows the version number, the release date formatted for
 * DeviceTimeZone, and the price cut to two decimals. The body lists hardware, software and
 * firmware requirements in separate cards, and each card is drawn only when its list has items.
 * Software requirements are loaded from IAppService when the panel is expanded and stored on the
 * ApplicationVersion parameter object. Labels come from Loc on the SelmelixComponent base.
 */
using Torrinix.AdminPortal.Utils.Extensions;
using MudBlazor;
using Torrinix.AdminPortal.Services.App;
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
namespace Torrinix.AdminPortal.Shared.Components.Apps;

[Authorize]
[Layout(typeof(MainLayout))]
public class AppVersion : SelmelixComponent
{
    /// <summary>
    /// Defaults to an empty instance so rendering has an object before the parent sets one.
    /// OnExpandChangeAsync writes into this same object, so the change is visible to any holder of
    /// the reference.
    /// </summary>
    [Parameter]
    public ApplicationVersion ApplicationVersion { get; set; } = new ApplicationVersion();
    /// <summary>
    /// Time zone id handed, together with the format string, to DeviceLocalDateTime when building
    /// ReleaseDateStr.
    /// </summary>
    [Parameter]
    public string DeviceTimeZone { get; set; } = "America/Toronto";

    [Inject] protected IAppService AppService { get; set; }
    /// <summary>
    /// DateTimeOffset.MinValue stands for no release date and yields an empty label, and a null
    /// from the formatter also becomes empty.
    /// </summary>
    private string ReleaseDateStr => ApplicationVersion.ReleaseDate == DateTimeOffset.MinValue ? string.Empty : ApplicationVersion.ReleaseDate.DeviceLocalDateTime("ddd, MMM dnn yyyy", DeviceTimeZone) ?? string.Empty;

    /// <summary>
    /// Runs on both expand and collapse. Only expansion triggers a fetch, and every expansion
    /// fetches again and replaces the whole list.
    /// </summary>
    protected async Task OnExpandChangeAsync(bool isExpanded)
    {
        if (isExpanded)
        {
            ApplicationVersion.SoftwareRequirements = await AppService.GetAppDependenciesAsync(ApplicationVersion.Id);
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The outer div puts the app-version class around the panel. Sequence numbers skip values
        // such as 2 and 15, which Blazor allows as long as each number stays a fixed literal.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "app-version");
        builder.OpenComponent<MudExpansionPanel>(3);
        builder.AddAttribute(4, "Class", "version-detail-panel");
        // Creating the callback with this as receiver makes Blazor re-render this component once
        // the async handler completes, and that is when the fetched software card shows up.
        builder.AddAttribute(5, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, OnExpandChangeAsync));
        builder.AddAttribute(6, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudStack>(7);
            title.AddAttribute(8, "AlignItems", AlignItems.Start);
            title.AddAttribute(9, "Spacing", 16);
            title.AddAttribute(10, "Row", true);
            title.AddAttribute(11, "ChildContent", (RenderFragment)(labels =>
            {
                labels.OpenComponent<AppLabelValue>(12);
                labels.AddAttribute(13, "Label", Loc["apps.appVersion"].Value);
                labels.AddAttribute(14, "Value", ApplicationVersion.VersionNumber);
                labels.CloseComponent();

                labels.OpenComponent<AppLabelValue>(16);
                labels.AddAttribute(17, "Class", "release-date");
                labels.AddAttribute(18, "Label", Loc["apps.releaseDate"].Value);
                labels.AddAttribute(19, "Value", ReleaseDateStr);
                labels.CloseComponent();

                labels.OpenComponent<AppLabelValue>(21);
                labels.AddAttribute(22, "Label", Loc["apps.detail.cost"].Value);
                // Price is cast to decimal and floored at two places, not rounded: 12.349 becomes
                // 1234.9, then 1234, then 12.34. Negatives floor downward, so -1.005 becomes
                // -1.01. ToString uses the current culture.
                labels.AddAttribute(23, "Value", (Math.Floor(100m * (decimal)ApplicationVersion.Price) / 100m).ToString());
                labels.CloseComponent();
            }));
            title.CloseComponent();
        }));
        builder.AddAttribute(24, "ChildContent", (RenderFragment)(panel =>
        {
            panel.OpenComponent<MudStack>(25);
            panel.AddAttribute(26, "AlignItems", AlignItems.Start);
            panel.AddAttribute(27, "Spacing", 2);
            panel.AddAttribute(28, "Class", "mb-4");
            panel.AddAttribute(29, "ChildContent", (RenderFragment)(requirements =>
            {
                requirements.OpenComponent<MudText>(30);
                requirements.AddAttribute(31, "Typo", Typo.h2);
                requirements.AddAttribute(32, "Class", "title mt-2 mb-2");
                requirements.AddAttribute(33, "ChildContent", (RenderFragment)(text => text.AddContent(34, Loc["apps.requirements"].Value)));
                requirements.CloseComponent();

                // Any() needs the list to be non-null. An empty list skips the whole hardware
                // card, including the model lines.
                if (ApplicationVersion.HardwareRequirments.Any())
                {
                    requirements.OpenComponent<MudPaper>(35);
                    requirements.AddAttribute(36, "Elevation", 0);
                    requirements.AddAttribute(37, "Class", "requirement-card pa-3 rounded");
                    requirements.AddAttribute(38, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudText>(39);
                        card.AddAttribute(40, "Typo", Typo.h3);
                        card.AddAttribute(41, "Class", "title mb-3");
                        card.AddAttribute(42, "ChildContent", (RenderFragment)(text => text.AddContent(43, Loc["apps.hardware"].Value)));
                        card.CloseComponent();

                        // Model holds names joined by a comma and a space, and each piece is
                        // localized under a common. prefix. So "A, B" looks up common.A and
                        // common.B, while "A,B" stays a single key.
                        foreach (var model in ApplicationVersion.Model.Split(", "))
                        {
                            card.OpenComponent<MudText>(44);
                            card.AddAttribute(45, "Typo", Typo.h3);
                            card.AddAttribute(46, "Class", "model mb-2");
                            // The lambda runs later, at render time. Because foreach gives each
                            // iteration its own model variable, every fragment keeps its own name.
                            card.AddAttribute(47, "ChildContent", (RenderFragment)(text => text.AddContent(48, Loc["common." + model].Value)));
                            card.CloseComponent();
                        }

                        // Requirement strings are shown as stored, unlike models. Each iteration
                        // reuses the same sequence numbers, which Blazor accepts for loops.
                        foreach (var requirement in ApplicationVersion.HardwareRequirments)
                        {
                            card.OpenComponent<MudText>(49);
                            card.AddAttribute(50, "Typo", Typo.body2);
                            card.AddAttribute(51, "Class", "requirement mb-2");
                            card.AddAttribute(52, "ChildContent", (RenderFragment)(text => text.AddContent(53, requirement)));
                            card.CloseComponent();
                        }
                    }));
                    requirements.CloseComponent();
                }

                // Unless the parent supplies entries, this list fills only after the panel is
                // expanded, so this card can be absent on the first render.
                if (ApplicationVersion.SoftwareRequirements.Any())
                {
                    requirements.OpenComponent<MudPaper>(54);
                    requirements.AddAttribute(55, "Elevation", 0);
                    requirements.AddAttribute(56, "Class", "requirement-card pa-3 rounded");
                    requirements.AddAttribute(57, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudText>(58);
                        card.AddAttribute(59, "Typo", Typo.h3);
                        card.AddAttribute(60, "Class", "title mb-3");
                        card.AddAttribute(61, "ChildContent", (RenderFragment)(text => text.AddContent(62, Loc["apps.software"].Value)));
                        card.CloseComponent();

                        foreach (var requirement in ApplicationVersion.SoftwareRequirements)
                        {
                            card.OpenComponent<MudText>(63);
                            card.AddAttribute(64, "Typo", Typo.body2);
                            card.AddAttribute(65, "Class", "requirement mb-2");
                            card.AddAttribute(66, "ChildContent", (RenderFragment)(text => text.AddContent(67, requirement)));
                            card.CloseComponent();
                        }
                    }));
                    requirements.CloseComponent();
                }

                if (ApplicationVersion.FirmwareRequirments.Any())
                {
                    requirements.OpenComponent<MudPaper>(68);
                    requirements.AddAttribute(69, "Elevation", 0);
                    requirements.AddAttribute(70, "Class", "requirement-card pa-3 rounded");
                    requirements.AddAttribute(71, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudText>(72);
                        card.AddAttribute(73, "Typo", Typo.h3);
                        card.AddAttribute(74, "Class", "title mb-3");
                        // The firmware card is titled with the operating system label and carries
                        // a fixed note above the listed requirements.
                        card.AddAttribute(75, "ChildContent", (RenderFragment)(text => text.AddContent(76, Loc["operatingSystem"].Value)));
                        card.CloseComponent();

                        card.OpenComponent<MudText>(78);
                        card.AddAttribute(79, "Typo", Typo.body2);
                        card.AddAttribute(80, "Class", "note mb-2");
                        card.AddAttribute(81, "ChildContent", (RenderFragment)(text => text.AddContent(82, Loc["apps.version.note"].Value)));
                        card.CloseComponent();

                        foreach (var requirement in ApplicationVersion.FirmwareRequirments)
                        {
                            card.OpenComponent<MudText>(83);
                            card.AddAttribute(84, "Typo", Typo.body2);
                            card.AddAttribute(85, "Class", "requirement mb-2");
                            card.AddAttribute(86, "ChildContent", (RenderFragment)(text => text.AddContent(87, requirement)));
                            card.CloseComponent();
                        }
                    }));
                    requirements.CloseComponent();
                }
            }));
            panel.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }
}
