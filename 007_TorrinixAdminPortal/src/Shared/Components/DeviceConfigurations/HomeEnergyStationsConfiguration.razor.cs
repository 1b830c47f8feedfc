/*
 * Renders an admin form for a home energy station's subsystems and writes each user edit straight
 * into the configuration objects passed in as parameters. On initialization it starts loading
 * catalog lists (solar panel brands and surfaces, battery brands, UPS models) through
 * ICatalogService, then re-renders once they arrive. Choosing a PV or battery brand fetches that
 * brand's models and selects the model automatically when the catalog returns exactly one. The
 * render tree is built by hand: an outer expansion panel holds two groups of subsystem panels, and
 * each panel wraps its settings in a loading container that shows a skeleton while that
 * subsystem's state is Loading or Unknown. Small fragment factories build the shared label,
 * checkbox, autocomplete, numeric and select markup, and most inputs are disabled while
 * ConfigNotAllowed is true.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Utils;
using Torrinix.Common.Services.Catalog.Models;
using Microsoft.Extensions.Localization;
using static Microsoft.AspNetCore.Components.Web.RenderMode;

namespace Torrinix.AdminPortal.Shared.Components.DeviceConfigurations;

/// <summary>
/// The inputs' callbacks mutate the parameter objects in place, so the parent sees the edits
/// through the same references it passed in.
/// </summary>
[Authorize]
[Layout(typeof(MainLayout))]
public sealed class HomeEnergyStationsConfiguration : ConfigurationComponent
{
    /// <summary>
    /// SVG path markup passed as CheckedIcon to every checkbox built by InstalledCheckBox.
    /// </summary>
    private const string CheckBoxIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 3H5c-1.1 0-2 .9-2 2v14c0 1.1.9 2 2 2h14c1.1 0 2-.9 2-2V5c0-1.1-.9-2-2-2zm0 16H5V5h14v14zM17.99 9l-1.41-1.42-6.59 6.59-2.58-2.57-1.42 1.41 4 3.99z\"/>";

    /// <summary>
    /// Each configuration parameter defaults to a new instance, so the render code can read its
    /// properties before the parent supplies a value.
    /// </summary>
    [Parameter]
    public ConfigAts ConfigAts { get; set; } = new ConfigAts();

    [Parameter]
    public ConfigEss ConfigEss { get; set; } = new ConfigEss();

    [Parameter]
    public ConfigEvConnectors ConfigEvConnectors { get; set; } = new ConfigEvConnectors();

    [Parameter]
    public ConfigHem ConfigHem { get; set; } = new ConfigHem();

    [Parameter]
    public ConfigPv ConfigPv { get; set; } = new ConfigPv();

    [Parameter]
    public ConfigTransformer ConfigTransformer { get; set; } = new ConfigTransformer();

    [Parameter]
    public ConfigUps ConfigUps { get; set; } = new ConfigUps();

    /// <summary>
    /// Shown only in the outer title, with IsMainState set; each subsystem panel shows its own
    /// config's ConfigState instead.
    /// </summary>
    [Parameter]
    public ConfigState MainState { get; set; }

    [Inject]
    public ICatalogService CatalogService { get; set; }

    /// <summary>
    /// Filled once during initialization; essModels is refilled each time a battery brand is
    /// chosen.
    /// </summary>
    private IEnumerable<string> essBrands = Enumerable.Empty<string>();

    private IEnumerable<string> essModels = Enumerable.Empty<string>();

    /// <summary>
    /// Read as the inverse of the battery brand autocomplete's Clearable flag.
    /// </summary>
    private bool hasOnlyOneEssBrand;

    /// <summary>
    /// Set after a battery brand's models load; when true, the model is preselected and its clear
    /// button is hidden.
    /// </summary>
    private bool hasOnlyOneEssModel;

    /// <summary>
    /// Same role as hasOnlyOneEssModel, for the PV model autocomplete.
    /// </summary>
    private bool hasOnlyOnePVModel;

    /// <summary>
    /// When true, GetUpsAsync preselects the only UPS if the UPS is installed, and the type select
    /// loses its clear button.
    /// </summary>
    private bool hasOnlyOneUps;

    /// <summary>
    /// Deferred LINQ over the dictionary keys, so the projection runs again each time the mounting
    /// select enumerates its options.
    /// </summary>
    private readonly IEnumerable<string> mountingSystems = SolarGenerationDictionaries.CellTemperatureOffset.Select(x => x.Key);

    private IEnumerable<string> pvBrands = Enumerable.Empty<string>();

    private IEnumerable<string> pvModels = Enumerable.Empty<string>();

    /// <summary>
    /// Holds the Kind of each catalog surface type, which becomes both the option value and the
    /// option's test id.
    /// </summary>
    private IEnumerable<string> pvSurfaces = Enumerable.Empty<string>();
    
    private IEnumerable<string> upsTypes = Enumerable.Empty<string>();

    /// <summary>
    /// Called only by the DC and AC clear buttons; the field it resets to its no-port value also
    /// turns Clearable off on the next render.
    /// </summary>
    private void ClearSelection(object fieldCleared)
    {
        // The EvDcChargingProtocol type test appears twice. Only a DC value equal to NoDCPort
        // resets the DC type. Every other input resets the AC type, including any
        // EvAcChargingProtocol value and a DC value other than NoDCPort.
        if (fieldCleared is EvDcChargingProtocol && fieldCleared is EvDcChargingProtocol && (EvDcChargingProtocol)fieldCleared == EvDcChargingProtocol.NoDCPort)
        {
            ConfigEvConnectors.EvDcType = EvDcChargingProtocol.NoDCPort;
        }
        else
        {
            // The AC clear button passes EvAcChargingProtocol.NoACPort and always lands in this
            // branch.
            ConfigEvConnectors.EvAcType = EvAcChargingProtocol.NoACPort;
        }
    }

    /// <summary>
    /// Runs the four catalog loads concurrently, and each load writes its own field. OnInitialized
    /// does not await this method, so the first render shows empty lists and the StateHasChanged
    /// below repaints them.
    /// </summary>
    private async void PreloadingCatalog()
    {
        // Task.WhenAll is awaited here, so this StateHasChanged runs after the catalog calls
        // finish. A failing call is passed to the renderer instead of being lost.
        try
        {
            await Task.WhenAll(new List<Task>
                {
                    GetPvBrandsAsync(),
                    GetPvSurfacesAsync(),
                    GetEssBrandAsync(),
                    GetUpsAsync(),
                });
        }
        catch (Exception ex)
        {
            await DispatchExceptionAsync(ex);
        }
        // The catalog lists are loaded at this point and show up on this render.
        StateHasChanged();
    }

    protected override void OnInitialized()
    {
        // Not awaited; initialization returns immediately and the loading continues in the
        // background.
        PreloadingCatalog();
    }

    private async Task GetEssBrandAsync()
    {
        essBrands = await CatalogService.GetBatteryBrandsAsync();
    }

    private async Task GetPvBrandsAsync()
    {
        pvBrands = await CatalogService.GetSolarPanelBrandsAsync();
    }

    /// <summary>
    /// Keeps only each surface type's Kind string for the surface select.
    /// </summary>
    private async Task GetPvSurfacesAsync()
      => pvSurfaces = (await CatalogService.GetSolarPanelsSurfaceTypesAsync()).Select(surf => surf.Kind);


    private async Task GetUpsAsync()
    {
        // Each entry is formatted as brand, space, model; for example, brand "X" and model "Y"
        // become "X Y". That same text is stored in ConfigUps.UpsType.
        upsTypes = (await CatalogService.GetUninterruptedPowerSuppliesAsync()).Select(ups => $"{ups.BrandName} {ups.ModelName}");
        // The Select result is deferred, so Count() and the later Single() each enumerate the
        // projected catalog result again.
        hasOnlyOneUps = upsTypes.Count() == 1;
        // Preselects only when the UPS is already marked installed; an existing UpsType is
        // overwritten by the only entry.
        if (hasOnlyOneUps && ConfigUps.IsInstalled)
        {
            ConfigUps.UpsType = upsTypes.Single();
        }
    }

    /// <summary>
    /// Bound to the PV-style model autocomplete for batteries; it receives an empty value when the
    /// user clears the text.
    /// </summary>
    private async Task OnEssModelChangeAsync(string model)
    {
        ConfigEss.Model = model;
        // When the model is cleared but a brand is still chosen, the model list is fetched again
        // for that brand, so the autocomplete offers options afterwards.
        if (string.IsNullOrEmpty(model) && !string.IsNullOrEmpty(ConfigEss.Brand))
        {
            essModels = (await CatalogService.GetBatteriesFromBrandAsync(ConfigEss.Brand)).Select(v => v.ModelName);
        }
    }

    /// <summary>
    /// Changing the brand always discards the previous model, because a model belongs to one brand.
    /// </summary>
    private async Task OnEssBrandChangeAsync(string brand)
    {
        ConfigEss.Brand = brand;
        ConfigEss.Model = string.Empty;
        // An empty brand leaves nothing to look up, so the model list is emptied and no catalog
        // call is made.
        if (string.IsNullOrEmpty(brand))
        {
            essModels = Enumerable.Empty<string>();
            ConfigEss.Model = string.Empty;
        }
        else
        {
            // Fetches only the chosen brand's batteries and keeps their model names.
            essModels = (await CatalogService.GetBatteriesFromBrandAsync(brand)).Select(v => v.ModelName);
            hasOnlyOneEssModel = essModels.Count() == 1;
            // With exactly one model, it is chosen automatically; for example, a brand whose
            // catalog returns one battery ends with ConfigEss.Model set to that name.
            if (hasOnlyOneEssModel)
            {
                ConfigEss.Model = essModels.Single();
            }
        }
    }

    /// <summary>
    /// Same flow as OnEssModelChangeAsync, using the solar panel catalog and ConfigPv.
    /// </summary>
    private async Task OnPvModelChangedAsync(string model)
    {
        ConfigPv.Model = model;
        if (string.IsNullOrEmpty(model) && !string.IsNullOrEmpty(ConfigPv.Brand))
        {
            // Refills the list after the model is cleared, so the user can pick again without
            // reselecting the brand.
            pvModels = (await CatalogService.GetSolarPanelsFromBrandAsync(ConfigPv.Brand)).Select(v => v.ModelName);
        }
    }

    /// <summary>
    /// Same flow as OnEssBrandChangeAsync: store the brand, drop the model, then load and possibly
    /// preselect that brand's models.
    /// </summary>
    private async Task OnPvBrandChangedAsync(string brand)
    {
        ConfigPv.Brand = brand;
        ConfigPv.Model = string.Empty;
        if (string.IsNullOrEmpty(brand))
        {
            pvModels = Enumerable.Empty<string>();
            ConfigPv.Model = string.Empty;
        }
        else
        {
            pvModels = (await CatalogService.GetSolarPanelsFromBrandAsync(brand)).Select(v => v.ModelName);
            // Also controls whether the PV model autocomplete shows its clear button.
            hasOnlyOnePVModel = pvModels.Count() == 1;
            if (hasOnlyOnePVModel)
            {
                ConfigPv.Model = pvModels.Single();
            }
        }
    }

    /// <summary>
    /// Entry point of the manual render tree; the title and body are supplied as separate
    /// RenderFragments to one expansion panel.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // The CSS class names here and below must match the stylesheet exactly as spelled.
        builder.AddAttribute(1, "class", "home-energy-sations");
        builder.OpenComponent<MudExpansionPanel>(2);
        builder.AddComponentParameter(3, "HideIcon", true);
        builder.AddComponentParameter(4, "Class", "home-energy-sations-panel");
        // Expansion is two-way bound through isOpen; the callback stores the panel's new state,
        // and the title reads isOpen to show the matching indicator.
        builder.AddComponentParameter(5, "Expanded", isOpen);
        builder.AddComponentParameter(6, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, value => isOpen = value));
        builder.AddAttribute(7, "TitleContent", (RenderFragment)RenderMainTitle);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)RenderSubsystems);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Treats Unknown like Loading, so a config whose state has not arrived yet still shows the
    /// skeleton; for example, Unknown gives true and Loaded-like states give false.
    /// </summary>
    private static bool IsLoading(ConfigBase config)
        => config.ConfigState == ConfigState.Loading || config.ConfigState == ConfigState.Unknown;

    /// <summary>
    /// The title is a row: the localized heading pushed left by mr-auto and the overall state
    /// indicator on the right.
    /// </summary>
    private void RenderMainTitle(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Justify", (Justify?)Justify.SpaceBetween);
        builder.AddComponentParameter(2, "Row", true);
        builder.AddComponentParameter(3, "Class", "mr-n2 align-center");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(0, "span");
            content.AddAttribute(1, "class", "mr-auto");
            content.OpenElement(2, "h2");
            // Loc is indexed by resource key and its Value is rendered as text.
            content.AddContent(3, Loc["homeEnergyStation"].Value);
            content.CloseElement();
            content.CloseElement();
            content.OpenComponent<ConfigAndExpansionState>(4);
            content.AddComponentParameter(5, "State", MainState);
            content.AddComponentParameter(6, "IsOpen", isOpen);
            content.AddComponentParameter(7, "IsMainState", true);
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out the two panel groups side by side inside a full-width container, separated by an
    /// empty spacer div.
    /// </summary>
    private void RenderSubsystems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudContainer>(0);
        builder.AddComponentParameter(1, "MaxWidth", MaxWidth.False);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(container =>
        {
            container.OpenComponent<MudPaper>(0);
            container.AddComponentParameter(1, "Class", "configuration-tab-cards d-flex pt-4");
            container.AddAttribute(2, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudExpansionPanels>(0);
                // MultiExpansion lets several subsystem panels in a group stay open at once.
                paper.AddComponentParameter(1, "MultiExpansion", true);
                paper.AddAttribute(2, "ChildContent", (RenderFragment)RenderFirstPanelGroup);
                paper.CloseComponent();
                // Empty markup block used only as spacing between the two groups.
                paper.AddMarkupContent(3, "<div class=\"mx-2 my-2\"></div>");
                paper.OpenComponent<MudExpansionPanels>(4);
                paper.AddComponentParameter(5, "MultiExpansion", true);
                paper.AddAttribute(6, "ChildContent", (RenderFragment)RenderSecondPanelGroup);
                paper.CloseComponent();
            }));
            container.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void RenderFirstPanelGroup(RenderTreeBuilder builder)
    {
        // The four panels use region sequences 0 to 3. PV has its own title builder, and the other
        // three share SubsystemTitle with a resource key.
        RenderSubsystemPanel(builder, 0, "subsystems-panel", RenderPvTitle, SettingsContainer(ConfigPv, new[] { SkeletonType.Circle }, RenderPvSettings));
        RenderSubsystemPanel(builder, 1, "mt-4 subsystems-panel", SubsystemTitle("SIS", ConfigAts), SettingsContainer(ConfigAts, new[] { SkeletonType.Circle }, RenderAtsSettings));
        RenderSubsystemPanel(builder, 2, "mt-4 subsystems-panel", SubsystemTitle("HEM", ConfigHem), SettingsContainer(ConfigHem, new[] { SkeletonType.Circle }, RenderHemSettings));
        RenderSubsystemPanel(builder, 3, "mt-4 subsystems-panel", SubsystemTitle("darkstart", ConfigUps), SettingsContainer(ConfigUps, new[] { SkeletonType.Circle }, RenderUpsSettings));
    }

    private void RenderSecondPanelGroup(RenderTreeBuilder builder)
    {
        // The EV connector and transformer panels pass two skeleton lines, matching the two rows
        // they render. The battery panel passes one even though it renders more rows when
        // installed.
        RenderSubsystemPanel(builder, 0, "subsystems-panel", SubsystemTitle("EV_Connectors", ConfigEvConnectors), SettingsContainer(ConfigEvConnectors, new[] { SkeletonType.Circle, SkeletonType.Circle }, RenderEvConnectorSettings));
        RenderSubsystemPanel(builder, 1, "mt-4 subsystems-panel", SubsystemTitle("ESS_stationary", ConfigEss), SettingsContainer(ConfigEss, new[] { SkeletonType.Circle }, RenderEssSettings));
        RenderSubsystemPanel(builder, 2, "mt-4 subsystems-panel", SubsystemTitle("transformer", ConfigTransformer), SettingsContainer(ConfigTransformer, new[] { SkeletonType.Circle, SkeletonType.Circle }, RenderTransformerSettings));
    }

    /// <summary>
    /// Wraps the panel in a region so its inner sequence numbers start at 0 again and do not clash
    /// with sibling panels that share the same builder.
    /// </summary>
    private static void RenderSubsystemPanel(RenderTreeBuilder builder, int sequence, string cssClass, RenderFragment title, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudExpansionPanel>(0);
        builder.AddComponentParameter(1, "Class", cssClass);
        builder.AddAttribute(2, "TitleContent", title);
        builder.AddAttribute(3, "ChildContent", content);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Differs from SubsystemTitle by using MudText with a heading style and a test id for the PV
    /// panel.
    /// </summary>
    private void RenderPvTitle(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "expansion-header-panel");
        builder.OpenComponent<MudText>(2);
        builder.AddComponentParameter(3, "Typo", Typo.h2);
        builder.AddComponentParameter(4, "class", "mr-auto align-self-center");
        // Test id used to locate the PV panel header.
        builder.AddComponentParameter(5, "data-testid", "pv-expansion-panel");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc["PV"].Value)));
        builder.CloseComponent();
        builder.OpenComponent<ConfigAndExpansionState>(7);
        builder.AddComponentParameter(8, "State", ConfigPv.ConfigState);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Returns a fragment so the title and config are captured per panel; the state indicator reads
    /// config.ConfigState at render time.
    /// </summary>
    private RenderFragment SubsystemTitle(string titleKey, ConfigBase config) => builder =>
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "expansion-header-panel");
        builder.OpenElement(2, "span");
        builder.AddAttribute(3, "class", "mr-auto align-self-center");
        builder.AddContent(4, Loc[titleKey].Value);
        builder.CloseElement();
        builder.OpenComponent<ConfigAndExpansionState>(5);
        builder.AddComponentParameter(6, "State", config.ConfigState);
        builder.CloseComponent();
        builder.CloseElement();
    };

    /// <summary>
    /// The loading flag is evaluated on each render, so the skeleton is replaced by the content as
    /// soon as the config's state leaves Loading or Unknown.
    /// </summary>
    private RenderFragment SettingsContainer(ConfigBase config, SkeletonType[] expectedLines, RenderFragment content) => builder =>
    {
        builder.OpenComponent<LoadingContainer>(0);
        builder.AddComponentParameter(1, "Loading", IsLoading(config));
        builder.AddComponentParameter(2, "ExpectedLines", expectedLines);
        builder.AddComponentParameter(3, "Class", "configuration-settings");
        // Reads the gray color from the current light palette at render time and applies it as
        // inline text color.
        builder.AddComponentParameter(4, "Style", "color:" + MainLayout.ThemeManager.Theme.PaletteLight.GrayLight);
        builder.AddAttribute(5, "ChildContent", content);
        builder.CloseComponent();
    };

    /// <summary>
    /// Builds one labelled row: the localized label followed by " : ", then the value fragment
    /// inside a span that carries the value test id.
    /// </summary>
    private RenderFragment SettingRow(string labelKey, string labelClass, string valueTestId, RenderFragment value) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-row flex-wrap");
        builder.OpenComponent<MudText>(2);
        // A null labelClass adds no Class parameter, so MudText keeps its default styling; only
        // the PV rows pass "setting-label".
        if (labelClass != null)
        {
            builder.AddComponentParameter(3, "Class", labelClass);
        }
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(label =>
        {
            label.AddContent(0, Loc[labelKey].Value);
            label.AddContent(1, " : ");
        }));
        builder.CloseComponent();
        builder.OpenElement(5, "span");
        builder.AddAttribute(6, "class", "setting-value-part");
        builder.AddAttribute(7, "data-testid", valueTestId);
        builder.AddContent(8, value);
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// The checkbox writes through setValue. Because the EventCallback is created with this
    /// component as receiver, the component re-renders after each toggle, and dependent rows appear
    /// or disappear.
    /// </summary>
    private RenderFragment InstalledCheckBox(string testId, string cssClass, bool value, Action<bool> setValue, Color? color = null) => builder =>
    {
        builder.OpenComponent<MudCheckBox<bool>>(0);
        // Only the HEM checkbox passes a color; the others leave MudCheckBox's default.
        if (color.HasValue)
        {
            builder.AddComponentParameter(1, "Color", color.Value);
        }
        builder.AddComponentParameter(2, "Size", Size.Large);
        builder.AddComponentParameter(3, "data-testid", testId);
        builder.AddComponentParameter(4, "CheckedIcon", CheckBoxIcon);
        builder.AddComponentParameter(5, "Class", cssClass);
        builder.AddComponentParameter(6, "Disabled", ConfigNotAllowed);
        builder.AddComponentParameter(7, "Value", value);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<bool>(this, setValue));
        builder.CloseComponent();
    };

    /// <summary>
    /// The disabled flag is computed by the caller, because the brand and model fields disable
    /// themselves under different conditions.
    /// </summary>
    private RenderFragment CatalogAutocomplete(string testId, string value, IEnumerable<string> items, string cssClass, bool clearable, Func<string, Task> onValueChanged, bool disabled) => builder =>
    {
        builder.OpenComponent<MudAutocomplete<string>>(0);
        builder.AddComponentParameter(1, "OpenIcon", string.Empty);
        builder.AddComponentParameter(2, "CloseIcon", string.Empty);
        if (testId != null)
        {
            builder.AddComponentParameter(3, "data-testid", testId);
        }
        builder.AddComponentParameter(4, "Value", value);
        // The search source is built from the list passed on this render, so a newly loaded brand
        // or model list is used the next time the user types.
        builder.AddComponentParameter(5, "SearchFunc", SearchFunc(items));
        builder.AddComponentParameter(6, "Variant", Variant.Outlined);
        builder.AddComponentParameter(7, "Class", cssClass);
        builder.AddComponentParameter(8, "Clearable", clearable);
        // Erasing the text resets the value, which sends an empty value to the change handler and
        // triggers the model-list refill logic.
        builder.AddComponentParameter(9, "ResetValueOnEmptyText", true);
        // The handler is async; EventCallback awaits it before re-rendering, so fetched model
        // lists show up on that render.
        builder.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create<string>(this, onValueChanged));
        builder.AddComponentParameter(11, "Disabled", disabled);
        builder.CloseComponent();
    };

    /// <summary>
    /// Integer input clamped at 0 from below; max is optional and set only for tilt and azimuth.
    /// </summary>
    private RenderFragment PvNumericField(string testId, string cssClass, int value, Action<int> setValue, int? max = null) => builder =>
    {
        builder.OpenComponent<MudNumericField<int>>(0);
        if (testId != null)
        {
            builder.AddComponentParameter(1, "data-testid", testId);
        }
        builder.AddComponentParameter(2, "Class", cssClass);
        builder.AddComponentParameter(3, "Variant", Variant.Outlined);
        builder.AddComponentParameter(4, "Min", 0);
        if (max.HasValue)
        {
            builder.AddComponentParameter(5, "Max", max.Value);
        }
        builder.AddComponentParameter(6, "Disabled", ConfigNotAllowed);
        builder.AddComponentParameter(7, "Value", value);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<int>(this, setValue));
        builder.CloseComponent();
    };

    /// <summary>
    /// Generic string select. The option values come from items, and itemTestIds adds each item's
    /// own text as its test id.
    /// </summary>
    private RenderFragment StringSelect(string testId, string cssClass, bool clearable, string value, Action<string> setValue, IEnumerable<string> items, bool itemTestIds) => builder =>
    {
        builder.OpenComponent<MudSelect<string>>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Outlined);
        if (testId != null)
        {
            builder.AddComponentParameter(2, "data-testid", testId);
        }
        builder.AddComponentParameter(3, "AnchorOrigin", Origin.BottomCenter);
        builder.AddComponentParameter(4, "Class", cssClass);
        builder.AddComponentParameter(5, "Clearable", clearable);
        builder.AddComponentParameter(6, "Disabled", ConfigNotAllowed);
        builder.AddComponentParameter(7, "Value", value);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(options =>
        {
            foreach (var item in items)
            {
                options.OpenComponent<MudSelectItem<string>>(0);
                // The UPS select passes false, so its option text is not used as a test id.
                if (itemTestIds)
                {
                    options.AddComponentParameter(1, "data-testid", item);
                }
                options.AddComponentParameter(2, "Value", item);
                options.CloseComponent();
            }
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Only the installed checkbox is shown until PV is marked installed; the other eight rows
    /// depend on it.
    /// </summary>
    private void RenderPvSettings(RenderTreeBuilder builder)
    {
        builder.AddContent(0, SettingRow("PV_installed", "setting-label", null,
            InstalledCheckBox("pv-install", GetCssClass("IsInstalled", ConfigPv), ConfigPv.IsInstalled, value => ConfigPv.IsInstalled = value)));

        if (ConfigPv.IsInstalled)
        {
            // An empty brand gets the "required" class instead of the class from GetCssClass. The
            // brand field also stays disabled while the PV config is still loading.
            builder.AddContent(1, SettingRow("brand", "setting-label", null,
                CatalogAutocomplete("pv-brand", ConfigPv.Brand, pvBrands,
                    string.IsNullOrEmpty(ConfigPv.Brand) ? "required" : GetCssClass("Brand", ConfigPv),
                    true, OnPvBrandChangedAsync, IsLoading(ConfigPv) || ConfigNotAllowed)));

            // The model field stays disabled until a brand is chosen, and its clear button is
            // hidden when the brand has only one model.
            builder.AddContent(2, SettingRow("model", "setting-label", null,
                CatalogAutocomplete("pv-model-select", ConfigPv.Model, pvModels,
                    string.IsNullOrEmpty(ConfigPv.Model) ? "required" : GetCssClass("Model", ConfigPv),
                    !hasOnlyOnePVModel, OnPvModelChangedAsync, string.IsNullOrEmpty(ConfigPv.Brand) || ConfigNotAllowed)));

            // A count of 0 is marked required; any positive count uses the normal class.
            builder.AddContent(3, SettingRow("numberPanelsInSeries", "setting-label", "number-panel-series",
                PvNumericField(null, ConfigPv.NumberInSeries > 0 ? GetCssClass("NumberInSeries", ConfigPv) : "required",
                    ConfigPv.NumberInSeries, value => ConfigPv.NumberInSeries = value)));

            builder.AddContent(4, SettingRow("numberPanelsInParallel", "setting-label", null,
                PvNumericField("number_panel_parallel", ConfigPv.NumberInParallel > 0 ? GetCssClass("NumberInParallel", ConfigPv) : "required",
                    ConfigPv.NumberInParallel, value => ConfigPv.NumberInParallel = value)));

            // Tilt and azimuth use >= 0, so 0 counts as valid here, unlike the panel counts. Both
            // are limited to the range 0 to 360.
            builder.AddContent(5, SettingRow("PV_arrayTilt", "setting-label", null,
                PvNumericField("pv-tilt", ConfigPv.Tilt >= 0 ? GetCssClass("Tilt", ConfigPv) : "required",
                    ConfigPv.Tilt, value => ConfigPv.Tilt = value, 360)));

            builder.AddContent(6, SettingRow("PV_arrayAzimuth", "setting-label", null,
                PvNumericField("pv-azimuth", ConfigPv.Azimuth >= 0 ? GetCssClass("Azimuth", ConfigPv) : "required",
                    ConfigPv.Azimuth, value => ConfigPv.Azimuth = value, 360)));

            // Mounting options come from the cell temperature offset keys, and each key doubles as
            // its option's test id.
            builder.AddContent(7, SettingRow("PV_mountingSystem", "setting-label", null,
                StringSelect("pv-mounting", GetCssClass("MountingStandoff", ConfigPv), true,
                    ConfigPv.MountingStandoff, value => ConfigPv.MountingStandoff = value, mountingSystems, true)));

            // Passed as a method group because the array height select uses a nullable enum rather
            // than strings.
            builder.AddContent(8, SettingRow("PV_arrayHeight", "setting-label", null, RenderPvArrayHeightSelect));

            builder.AddContent(9, SettingRow("typeSurfaceAroundSolarPanel", "setting-label", null,
                StringSelect("type-surface", GetCssClass("Surface", ConfigPv), true,
                    ConfigPv.Surface, value => ConfigPv.Surface = value, pvSurfaces, true)));
        }
    }

    /// <summary>
    /// The nullable enum lets the select hold no value; that state gets the "required" class, and
    /// clearing sets the value back to null.
    /// </summary>
    private void RenderPvArrayHeightSelect(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudSelect<SolarPanelArrayHeight?>>(0);
        builder.AddComponentParameter(1, "id", "select-pv-array-height");
        builder.AddComponentParameter(2, "data-testid", "pv-array-height-select");
        builder.AddComponentParameter(3, "Variant", Variant.Outlined);
        builder.AddComponentParameter(4, "Class", ConfigPv.PvArrayHeight.HasValue ? GetCssClass("PvArrayHeight", ConfigPv) : "required");
        builder.AddComponentParameter(5, "AnchorOrigin", Origin.BottomCenter);
        builder.AddComponentParameter(6, "Clearable", true);
        builder.AddComponentParameter(7, "Disabled", ConfigNotAllowed);
        builder.AddComponentParameter(8, "Value", ConfigPv.PvArrayHeight);
        builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<SolarPanelArrayHeight?>(this, value => ConfigPv.PvArrayHeight = value));
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(options =>
        {
            // One option per enum value; the label is localized by the enum name, and the raw name
            // is the option's test id.
            foreach (var arrayHeight in Enum.GetValues<SolarPanelArrayHeight>())
            {
                options.OpenComponent<MudSelectItem<SolarPanelArrayHeight?>>(0);
                options.AddComponentParameter(1, "data-testid", arrayHeight.ToString());
                options.AddComponentParameter(2, "Value", (SolarPanelArrayHeight?)arrayHeight);
                options.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc[arrayHeight.ToString()].Value)));
                options.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The SIS panel holds only this checkbox.
    /// </summary>
    private void RenderAtsSettings(RenderTreeBuilder builder)
    {
        builder.AddContent(0, SettingRow("common.installed", null, null,
            InstalledCheckBox("ats-install", GetCssClass("IsInstalled", ConfigAts), ConfigAts.IsInstalled, value => ConfigAts.IsInstalled = value)));
    }

    private void RenderHemSettings(RenderTreeBuilder builder)
    {
        // HEM is the only checkbox given an explicit color, Color.Default.
        builder.AddContent(0, SettingRow("common.installed", null, null,
            InstalledCheckBox("hem-install", GetCssClass("IsInstalled", ConfigHem), ConfigHem.IsInstalled, value => ConfigHem.IsInstalled = value, Color.Default)));
    }

    /// <summary>
    /// The UPS type row appears only when the UPS is installed; it picks from the "brand model"
    /// strings built in GetUpsAsync.
    /// </summary>
    private void RenderUpsSettings(RenderTreeBuilder builder)
    {
        builder.AddContent(0, SettingRow("common.installed", null, null,
            InstalledCheckBox("ups-install", GetCssClass("IsInstalled", ConfigUps), ConfigUps.IsInstalled, value => ConfigUps.IsInstalled = value)));

        if (ConfigUps.IsInstalled)
        {
            builder.AddContent(1, SettingRow("type", null, "ups-type",
                StringSelect(null, GetCssClass("UpsType", ConfigUps), !hasOnlyOneUps,
                    ConfigUps.UpsType, value => ConfigUps.UpsType = value, upsTypes, false)));
        }
    }

    /// <summary>
    /// DC and AC are independent selects; each has its own no-port value instead of an empty
    /// selection.
    /// </summary>
    private void RenderEvConnectorSettings(RenderTreeBuilder builder)
    {
        builder.AddContent(0, SettingRow("EVDC_type", null, "evdc-type", RenderEvDcSelect));
        builder.AddContent(1, SettingRow("EVAC_type", null, "evac-type", RenderEvAcSelect));
    }

    /// <summary>
    /// Lists every DC protocol, including NoDCPort, which is also the value the clear button
    /// restores.
    /// </summary>
    private void RenderEvDcSelect(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudSelect<EvDcChargingProtocol>>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Outlined);
        // Clearing resets the DC type to NoDCPort, shown as "NoDCPort", so a cleared
        // value means no DC port.
        builder.AddComponentParameter(2, "OnClearButtonClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ClearSelection(EvDcChargingProtocol.NoDCPort)));
        builder.AddComponentParameter(3, "AnchorOrigin", Origin.BottomCenter);
        // The clear button appears only when a real protocol is chosen. NoDCPort already means no
        // port.
        builder.AddComponentParameter(4, "Clearable", ConfigEvConnectors.EvDcType != EvDcChargingProtocol.NoDCPort);
        builder.AddComponentParameter(5, "Class", GetCssClass("EvDcType", ConfigEvConnectors));
        builder.AddComponentParameter(6, "Disabled", ConfigNotAllowed);
        builder.AddComponentParameter(7, "Value", ConfigEvConnectors.EvDcType);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<EvDcChargingProtocol>(this, value => ConfigEvConnectors.EvDcType = value));
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(options =>
        {
            foreach (var type in Enum.GetValues<EvDcChargingProtocol>())
            {
                options.OpenComponent<MudSelectItem<EvDcChargingProtocol>>(0);
                options.AddComponentParameter(1, "data-testid", type.ToString());
                options.AddComponentParameter(2, "Value", type);
                // Only the no-port option is localized; every real protocol shows its enum name.
                options.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(0, type == EvDcChargingProtocol.NoDCPort ? Loc["NoDCPort"].Value : type.ToString())));
                options.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Mirrors the DC select for AC protocols, with NoACPort as the cleared value.
    /// </summary>
    private void RenderEvAcSelect(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudSelect<EvAcChargingProtocol>>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Outlined);
        // Passes the AC NoACPort value. ClearSelection sends every non-DC input to the AC reset.
        builder.AddComponentParameter(2, "OnClearButtonClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ClearSelection(EvAcChargingProtocol.NoACPort)));
        builder.AddComponentParameter(3, "AnchorOrigin", Origin.BottomCenter);
        // The clear button shows only when a real AC protocol is chosen.
        builder.AddComponentParameter(4, "Clearable", ConfigEvConnectors.EvAcType != EvAcChargingProtocol.NoACPort);
        builder.AddComponentParameter(5, "Disabled", ConfigNotAllowed);
        builder.AddComponentParameter(6, "Class", GetCssClass("EvAcType", ConfigEvConnectors));
        builder.AddComponentParameter(7, "Value", ConfigEvConnectors.EvAcType);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<EvAcChargingProtocol>(this, value => ConfigEvConnectors.EvAcType = value));
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(options =>
        {
            foreach (var type in Enum.GetValues<EvAcChargingProtocol>())
            {
                options.OpenComponent<MudSelectItem<EvAcChargingProtocol>>(0);
                options.AddComponentParameter(1, "data-testid", type.ToString());
                options.AddComponentParameter(2, "Value", type);
                options.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(0, type == EvAcChargingProtocol.NoACPort ? Loc["NoACPort"].Value : type.ToString())));
                options.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The brand, model, rated capacity and serial number rows appear only after the battery is
    /// marked installed.
    /// </summary>
    private void RenderEssSettings(RenderTreeBuilder builder)
    {
        builder.AddContent(0, SettingRow("batteryInstalled", null, null,
            InstalledCheckBox("ess-install", GetCssClass("IsInstalled", ConfigEss), ConfigEss.IsInstalled, value => ConfigEss.IsInstalled = value)));

        if (ConfigEss.IsInstalled)
        {
            // Clearable is the inverse of hasOnlyOneEssBrand. Like PV, the brand field is disabled
            // while the battery config is loading.
            builder.AddContent(1, SettingRow("brand", null, "ess-brand",
                CatalogAutocomplete(null, ConfigEss.Brand, essBrands,
                    string.IsNullOrEmpty(ConfigEss.Brand) ? "required" : GetCssClass("Brand", ConfigEss),
                    !hasOnlyOneEssBrand, OnEssBrandChangeAsync, IsLoading(ConfigEss) || ConfigNotAllowed)));

            // The model field is disabled until a brand is chosen, and its list comes from
            // OnEssBrandChangeAsync.
            builder.AddContent(2, SettingRow("model", null, "ess-model",
                CatalogAutocomplete(null, ConfigEss.Model, essModels,
                    string.IsNullOrEmpty(ConfigEss.Model) ? "required" : GetCssClass("Model", ConfigEss),
                    !hasOnlyOneEssModel, OnEssModelChangeAsync, string.IsNullOrEmpty(ConfigEss.Brand) || ConfigNotAllowed)));

            // The value test ids on these rows come from SettingRow, because these inputs carry
            // none of their own.
            builder.AddContent(3, SettingRow("ratedKwh", null, "ess-rated", RenderEssRatedKwhField));

            builder.AddContent(4, SettingRow("batterySerialNumber", null, "ess-serial", RenderEssSerialNumberField));
        }
    }

    /// <summary>
    /// Decimal field starting at 0 that steps by 0.2 per increment; its class always comes from
    /// GetCssClass, with no "required" fallback.
    /// </summary>
    private void RenderEssRatedKwhField(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudNumericField<decimal>>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Outlined);
        builder.AddComponentParameter(2, "Min", 0m);
        builder.AddComponentParameter(3, "Step", 0.2m);
        builder.AddComponentParameter(4, "Class", GetCssClass("RatedKwh", ConfigEss));
        builder.AddComponentParameter(5, "Value", ConfigEss.RatedKwh);
        builder.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<decimal>(this, value => ConfigEss.RatedKwh = value));
        builder.CloseComponent();
    }

    /// <summary>
    /// An empty or null serial number gets the "required" class.
    /// </summary>
    private void RenderEssSerialNumberField(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudTextField<string>>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Outlined);
        builder.AddComponentParameter(2, "Class", string.IsNullOrEmpty(ConfigEss.SerialNumber) ? "required" : GetCssClass("SerialNumber", ConfigEss));
        // Immediate pushes each keystroke to ConfigEss.SerialNumber, so the "required" class
        // clears as soon as the first character is typed.
        builder.AddComponentParameter(3, "Immediate", true);
        builder.AddComponentParameter(4, "Disabled", ConfigNotAllowed);
        builder.AddComponentParameter(5, "Value", ConfigEss.SerialNumber);
        builder.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ConfigEss.SerialNumber = value));
        builder.CloseComponent();
    }

    /// <summary>
    /// Two independent checkboxes, one per AC side, each bound to its own flag and CSS lookup key.
    /// </summary>
    private void RenderTransformerSettings(RenderTreeBuilder builder)
    {
        builder.AddContent(0, SettingRow("AC1_installed", null, null,
            InstalledCheckBox("trans-ac1-install", GetCssClass("IsAC1Installed", ConfigTransformer), ConfigTransformer.IsAC1Installed, value => ConfigTransformer.IsAC1Installed = value)));

        builder.AddContent(1, SettingRow("AC2_installed", null, null,
            InstalledCheckBox("trans-ac2-install", GetCssClass("IsAC2Installed", ConfigTransformer), ConfigTransformer.IsAC2Installed, value => ConfigTransformer.IsAC2Installed = value)));
    }
}
