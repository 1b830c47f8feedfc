/*
 * Builds a breadcrumb from the URL path when the component is first initialized: a parent label, a
 * separator and a current label. OnInitialized splits the path on slashes, and the two helpers
 * turn segments, or the Action parameter, into keys of mappingPath. The values of those keys are
 * then looked up in Loc. The labels are stored in fields and only read during rendering, so later
 * navigation or a changed Action does not update them on the same instance.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public class PathComponent : SelmelixComponent
{
    [Parameter]
    public DeviceActionEnum Action { get; set; } = DeviceActionEnum.NONE;

    [Parameter]
    public string CssClass { get; set; } = string.Empty;

    private string currentPath = string.Empty;
    private string previousPath = string.Empty;

    protected override void OnInitialized()
    {
        var absoluteUri = NavManager.ToAbsoluteUri(NavManager.Uri).AbsolutePath.ToString();
        var paths = absoluteUri.Split("/");

        // The leading slash makes the first element empty, so "/groups" gives two elements and
        // leaves both labels empty. Only the separator then renders.
        if (paths.Count() < 3)
        {
            return;
        }

        previousPath = GetPreviousPath(paths);
        currentPath = GetCurrentPath(paths);
    }

    private string GetCurrentPath(string[] paths)
    {
        var currentPath = string.Empty;

        if (Action != DeviceActionEnum.NONE)
        {
            return Loc[mappingPath[Action.ToString()]];
        }

        // For "/groups/create" this gives Loc["common.create"] followed by Loc["group"] with its
        // first letter lowered. Each segment used must be a key of mappingPath, or the dictionary
        // lookup throws.
        if (paths[2] == "create" || paths[2] == "edit")
        {
            currentPath = $"{Loc[mappingPath[paths[2]]]} {Loc[mappingPath[paths[1]]].ToString().FristCharToLower()}";
        }
        else if (paths.Count() > 4)
        {
            currentPath = Loc[mappingPath[paths[4]]];
        }

        return currentPath;
    }

    private string GetPreviousPath(string[] paths)
    {
        // A set Action always points back to the overview entry. Action itself must be one of the
        // enum values listed in mappingPath.
        return Action != DeviceActionEnum.NONE ? "overview" : paths[1];
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "path d-flex text-align-center flex-row ml-5 mt-1 " + CssClass);
        builder.AddAttribute(2, "b-1xzpqqbpqe");

        builder.OpenComponent<MudText>(3);
        builder.AddComponentParameter(4, "Typo", Typo.body2);
        builder.AddComponentParameter(5, "Class", "previous-path");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
        {
            if (!string.IsNullOrWhiteSpace(previousPath))
            {
                content.AddContent(7, Loc[mappingPath[previousPath]].ToString());
            }
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(8, "\n    ");

        builder.OpenComponent<MudText>(9);
        builder.AddComponentParameter(10, "Typo", Typo.body2);
        builder.AddComponentParameter(11, "Class", "previous-path");
        builder.AddAttribute(12, "ChildContent", (RenderFragment)(content =>
        {
            // Added as markup so the entities render as non-breaking spaces around the arrow.
            content.AddMarkupContent(13, "&nbsp > &nbsp");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(14, "\n    ");

        builder.OpenComponent<MudText>(15);
        builder.AddComponentParameter(16, "Typo", Typo.body2);
        builder.AddComponentParameter(17, "Class", "current-path");
        builder.AddAttribute(18, "ChildContent", (RenderFragment)(content =>
        {
            if (!string.IsNullOrWhiteSpace(currentPath))
            {
                content.AddContent(19, currentPath);
            }
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }

    private static Dictionary<string, string> mappingPath = new()
    {
        { "groups", "group" },
        { "supports", "support" },
        { "create", "common.create" },
        { "edit", "common.edit" },
        { "users", "common.manageUsers" },
        { "devices", "common.manageDevices" },
        { "overview", "overview" },
        { DeviceActionEnum.OsUpdate.ToString(), "OS" },
        { DeviceActionEnum.DeviceReboot.ToString(), "deviceReboot" },
        { DeviceActionEnum.EVChargeManagement.ToString(), "evChargeManagement" },
        { DeviceActionEnum.ChangeAvailability.ToString(), "changeAvailability" },
    };
}
