/*
 * Renders an "orchestrate" settings panel for a ConfigOptimizerPriority parameter, writing the
 * render tree by hand instead of using markup. BuildRenderTree opens an outer expansion panel and
 * takes its header from BuildTitle and its body from BuildContent. That body nests an inner
 * expansion panel built by BuildPanelTitle and BuildPanelSettings. The settings edit three
 * properties of the parameter: a nullable checkbox for ExportingEnabled and two enum dropdowns
 * made by the generic BuildPrioritySelect. The inherited isOpen flag is written by the outer panel
 * and read by the header's state indicator.
 */
using System;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Optimizer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DeviceConfigurations;

[Authorize]
[Layout(typeof(MainLayout))]
public sealed class OrchestrateConfiguration : ConfigurationComponent
{
    /// <summary>
    /// Added with no value to every plain HTML element this component emits, so stylesheet
    /// selectors that require it match them; the Mud components it opens do not receive it.
    /// </summary>
    private const string ScopeAttribute = "b-gtg3kj8o2h";

    /// <summary>
    /// SVG markup given to the checkbox as its checked icon; it is passed as one string.
    /// </summary>
    private const string CheckedIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 3H5c-1.1 0-2 .9-2 2v14c0 1.1.9 2 2 2h14c1.1 0 2-.9 2-2V5c0-1.1-.9-2-2-2zm0 16H5V5h14v14zM17.99 9l-1.41-1.42-6.59 6.59-2.58-2.57-1.42 1.41 4 3.99z\"/>";

    /// <summary>
    /// Supplied by the caller and changed in place by the controls below, so the caller's object
    /// holds the edits without any separate change event. It defaults to a new instance, so
    /// rendering has an object to read unless the caller sets null.
    /// </summary>
    [Parameter]
    public ConfigOptimizerPriority ConfigOptimizerPriority { get; set; } = new ConfigOptimizerPriority();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "optimizer-configuration");
        builder.AddAttribute(2, ScopeAttribute);
        builder.OpenComponent<MudExpansionPanel>(3);
        builder.AddComponentParameter(4, "HideIcon", true);
        builder.AddComponentParameter(5, "Class", "optimizer-configuration-panel");
        builder.AddComponentParameter(6, "Expanded", isOpen);
        // Two-way binding for isOpen. Because the callback is created with this as receiver, the
        // component re-renders after a toggle and passes the new value to the header indicator's
        // IsOpen.
        builder.AddComponentParameter(7, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, value => { isOpen = value; }));
        // The panel calls these fragments with builders of their own, so sequence numbers in
        // BuildTitle and BuildContent start again at 0.
        builder.AddAttribute(8, "TitleContent", (RenderFragment)BuildTitle);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildContent);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildTitle(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Justify", (Justify?)Justify.SpaceBetween);
        builder.AddComponentParameter(2, "Row", true);
        builder.AddComponentParameter(3, "Class", "mr-n2 align-center ");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenElement(5, "span");
            stack.AddAttribute(6, "class", "mr-auto");
            stack.AddAttribute(7, ScopeAttribute);
            stack.OpenElement(8, "h2");
            stack.AddAttribute(9, ScopeAttribute);
            stack.AddContent(10, (string)Loc["orchestrate"]);
            stack.CloseElement();
            stack.CloseElement();
            // The header indicator gets the config state and is marked as the main one. It also
            // gets the open flag so it can follow the outer panel.
            stack.OpenComponent<ConfigAndExpansionState>(11);
            stack.AddComponentParameter(12, "State", ConfigOptimizerPriority.ConfigState);
            stack.AddComponentParameter(13, "IsMainState", true);
            stack.AddComponentParameter(14, "IsOpen", isOpen);
            stack.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudContainer>(0);
        builder.AddComponentParameter(1, "MaxWidth", MaxWidth.False);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(container =>
        {
            container.OpenComponent<MudPaper>(3);
            container.AddComponentParameter(4, "Class", "configuration-tab-cards d-flex mt-4");
            container.AddAttribute(5, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudExpansionPanels>(6);
                // MultiExpansion lets the inner panel open and close without closing sibling
                // panels.
                paper.AddComponentParameter(7, "MultiExpansion", true);
                paper.AddAttribute(8, "ChildContent", (RenderFragment)(panels =>
                {
                    panels.OpenComponent<MudExpansionPanel>(9);
                    panels.AddComponentParameter(10, "Class", "subsystems-panel");
                    panels.AddAttribute(11, "TitleContent", (RenderFragment)BuildPanelTitle);
                    panels.AddAttribute(12, "ChildContent", (RenderFragment)BuildPanelSettings);
                    panels.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            container.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildPanelTitle(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "expansion-header-panel");
        builder.AddAttribute(2, ScopeAttribute);
        builder.OpenElement(3, "span");
        builder.AddAttribute(4, "class", "mr-auto align-self-center");
        builder.AddAttribute(5, ScopeAttribute);
        builder.AddContent(6, (string)Loc["activeEnergyManagement"]);
        builder.CloseElement();
        // The inner header shows the same ConfigState, but without IsMainState or IsOpen.
        builder.OpenComponent<ConfigAndExpansionState>(7);
        builder.AddComponentParameter(8, "State", ConfigOptimizerPriority.ConfigState);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildPanelSettings(RenderTreeBuilder builder)
    {
        builder.OpenComponent<LoadingContainer>(0);
        // Shows a skeleton while the state is Loading or Unknown. For example, Loading gives true
        // and any other state gives false, so the three controls appear only once the state is
        // neither of these two.
        builder.AddComponentParameter(1, "Loading", ConfigOptimizerPriority.ConfigState == ConfigState.Loading || ConfigOptimizerPriority.ConfigState == ConfigState.Unknown);
        // Three rectangles, one for each setting row rendered in ChildContent.
        builder.AddComponentParameter(2, "ExpectedLines", new[] { SkeletonType.Rectangle, SkeletonType.Rectangle, SkeletonType.Rectangle });
        builder.AddComponentParameter(3, "Class", "configuration-settings");
        // The text colour always comes from the light palette of the theme manager, whatever
        // palette is active.
        builder.AddComponentParameter(4, "Style", "color:" + MainLayout.ThemeManager.Theme.PaletteLight.GrayLight);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(settings =>
        {
            settings.OpenElement(6, "div");
            settings.AddAttribute(7, "class", "d-flex flex-row mt-6 mb-6");
            settings.AddAttribute(8, ScopeAttribute);
            BuildSettingLabel(settings, "energyExport", " : ");
            settings.OpenElement(9, "span");
            settings.AddAttribute(10, "class", "setting-value-part");
            settings.AddAttribute(11, ScopeAttribute);
            settings.OpenComponent<MudCheckBox<bool?>>(12);
            settings.AddComponentParameter(13, "id", "EnergyExport");
            settings.AddComponentParameter(14, "Size", Size.Large);
            settings.AddComponentParameter(15, "CheckedIcon", CheckedIcon);
            // The key passed to GetCssClass is the property name ExportingEnabled, not the element
            // id EnergyExport.
            settings.AddComponentParameter(16, "Class", GetCssClass("ExportingEnabled", ConfigOptimizerPriority));
            // ConfigNotAllowed is passed to all three controls, so they are enabled or disabled
            // together.
            settings.AddComponentParameter(17, "Disabled", ConfigNotAllowed);
            settings.AddComponentParameter(18, "Value", ConfigOptimizerPriority.ExportingEnabled);
            // The checkbox is typed bool?, so null is kept apart from false and written back as it
            // is.
            settings.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<bool?>(this, value => { ConfigOptimizerPriority.ExportingEnabled = value; }));
            settings.CloseComponent();
            settings.CloseElement();
            settings.CloseElement();

            settings.OpenElement(20, "div");
            settings.AddAttribute(21, "class", "d-flex flex-row  mb-6");
            settings.AddAttribute(22, ScopeAttribute);
            BuildSettingLabel(settings, "chargingPriorities", " :");
            // The lambda writes the selected value, or null after clearing, into the parameter's
            // ChargingPriority.
            BuildPrioritySelect<ChargingPriority>(settings, "ChargingPriority", ConfigOptimizerPriority.ChargingPriority, value => { ConfigOptimizerPriority.ChargingPriority = value; });
            settings.CloseElement();

            settings.OpenElement(23, "div");
            settings.AddAttribute(24, "class", "d-flex flex-row mb-8");
            settings.AddAttribute(25, ScopeAttribute);
            BuildSettingLabel(settings, "dischargingPriorities", " :");
            BuildPrioritySelect<DischargingPriority>(settings, "DischargingPriority", ConfigOptimizerPriority.DischargingPriority, value => { ConfigOptimizerPriority.DischargingPriority = value; });
            settings.CloseElement();
        }));
        builder.CloseComponent();
    }

    private void BuildSettingLabel(RenderTreeBuilder builder, string key, string separator)
    {
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Class", "setting-label");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(text =>
        {
            text.AddContent(3, (string)Loc[key]);
            text.AddContent(4, separator);
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Constrained to non-nullable enums so that TPriority? can stand for "no choice", and clearing
    /// the select reaches that value.
    /// </summary>
    private void BuildPrioritySelect<TPriority>(RenderTreeBuilder builder, string id, TPriority? value, Action<TPriority?> setValue)
        where TPriority : struct, Enum
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "setting-value-part");
        builder.AddAttribute(2, ScopeAttribute);
        builder.OpenComponent<MudSelect<TPriority?>>(3);
        builder.AddComponentParameter(4, "id", id);
        builder.AddComponentParameter(5, "Variant", Variant.Outlined);
        builder.AddComponentParameter(6, "AnchorOrigin", Origin.BottomCenter);
        // The same string is both the element id and the GetCssClass key, so callers pass the name
        // of the property being edited.
        builder.AddComponentParameter(7, "Class", GetCssClass(id, ConfigOptimizerPriority));
        builder.AddComponentParameter(8, "Clearable", true);
        builder.AddComponentParameter(9, "Disabled", ConfigNotAllowed);
        builder.AddComponentParameter(10, "Value", value);
        // Wrapping setValue with this as receiver makes the component re-render after each
        // selection.
        builder.AddComponentParameter(11, "ValueChanged", EventCallback.Factory.Create<TPriority?>(this, setValue));
        builder.AddAttribute(12, "ChildContent", (RenderFragment)(items =>
        {
            // Enum.GetValues gives every declared value of the enum, and each one becomes an item.
            // No null item is listed, so null can be reached only through Clearable.
            foreach (TPriority priority in Enum.GetValues(typeof(TPriority)))
            {
                items.OpenComponent<MudSelectItem<TPriority?>>(13);
                items.AddComponentParameter(14, "Value", (TPriority?)priority);
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }
}
