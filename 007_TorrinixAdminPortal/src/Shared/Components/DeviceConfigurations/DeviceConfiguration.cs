/*
 * Loads a device's configuration components, turns each into a portal model and renders them in
 * three editing sections with Cancel and Save buttons. LoadAsync fills the ten models, caches each
 * in the configuration store as the loaded state and subscribes to its property changes. Each
 * change asks the store to recheck that model and update its ConfigState. SaveAsync sends only the
 * models marked ConfiguredNotSaved, then drops the store's unsaved copies and reloads, which
 * rebuilds the cache and the subscriptions from the service. The configs list, the store and the
 * event handlers must stay in step, so every reload first unsubscribes and resets the store.
 */
using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using MudBlazor;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Optimizer;
using Torrinix.AdminPortal.Services.Devices;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;

namespace Torrinix.AdminPortal.Shared.Components.DeviceConfigurations;

/// <summary>
/// The device's "Configurations" tab. It loads the device's configuration, shows it in the home
/// (tariff, home), home-energy-station (ATS, ESS, EV connectors, HEM, PV, transformer, UPS) and
/// optimizer sections, keeps the loaded values in the configuration store so that edits show as
/// unsaved, and saves the edited sections (then tells the parent through OnTariffUpdated).
/// </summary>
public class DeviceConfiguration : SelmelixComponent, IDisposable
{
    /// <summary>
    /// The ten models now shown, in a fixed order. HasModifications reads this list, SaveAsync
    /// sends from it and Unwatch detaches handlers from exactly these instances, so it may be
    /// refilled only after unsubscribing.
    /// </summary>
    private readonly List<IConfig> configs = new();
    /// <summary>
    /// Starts true so that the first render, which comes before the load in OnInitializedAsync
    /// ends, gives the sections MainState Loading.
    /// </summary>
    private bool isLoading = true;
    /// <summary>
    /// True for all of SaveAsync, including its reload. It disables Cancel and drives the save
    /// button's Loading display.
    /// </summary>
    private bool isSaving;

    [Parameter] public string DeviceGuid { get; set; } = string.Empty;

    [Parameter] public string Status { get; set; } = string.Empty;

    [Parameter] public EventCallback OnTariffUpdated { get; set; }

    [Parameter] public RenderFragment? ChildContent { get; set; }

    [Inject] private IConfigurationService ConfigurationService { get; set; } = default!;

    [Inject] private IDeviceConfigurationStore DeviceConfigurationStore { get; set; } = default!;

    private ConfigTariff ConfigTariff { get; set; } = new();
    private ConfigHome ConfigHome { get; set; } = new();
    private ConfigAts ConfigAts { get; set; } = new();
    private ConfigEss ConfigEss { get; set; } = new();
    private ConfigEvConnectors ConfigEvConnectors { get; set; } = new();
    private ConfigHem ConfigHem { get; set; } = new();
    private ConfigPv ConfigPv { get; set; } = new();
    private ConfigTransformer ConfigTransformer { get; set; } = new();
    private ConfigUps ConfigUps { get; set; } = new();
    private ConfigOptimizerPriority ConfigOptimizerPriority { get; set; } = new();

    /// <summary>
    /// An empty or unparsable DeviceGuid gives Guid.Empty, and that value is then passed as is to
    /// the load and save calls.
    /// </summary>
    private Guid DeviceId => Guid.TryParse(DeviceGuid, out var id) ? id : Guid.Empty;

    /// <summary>
    /// Read from the store on each access, so the sections and the Save button follow the role on
    /// the next render.
    /// </summary>
    private bool UserIsContributorOrAdmin => UserRoleStore.GetDeviceUserRole(DeviceGuid).IsContributorOrAdmin();

    /// <summary>
    /// True once any model is ConfiguredNotSaved. Models in any other state count as unedited.
    /// </summary>
    private bool HasModifications => configs.Any(c => c.ConfigState == ConfigState.ConfiguredNotSaved);

    /// <summary>
    /// Loading wins over edits, so during a reload the sections get Loading even if a model was
    /// changed.
    /// </summary>
    private ConfigState MainState => isLoading ? ConfigState.Loading
        : HasModifications ? ConfigState.ConfiguredNotSaved
        : ConfigState.Configured;

    protected override async Task OnInitializedAsync()
    {
        await LoadAsync();
    }

    protected override void OnAfterRender(bool firstRender)
    {
        // The device page stores the user's role on the device once read, which may be after this tab opened
        // (opened by its address): the form follows it, as the events and activity tabs do.
        if (firstRender)
            UserRoleStore.OnDeviceUserRoleChanged += OnDeviceUserRoleChanged;
    }

    /// <summary>
    /// InvokeAsync runs the re-render on the component's dispatcher whatever context raises the
    /// event. The returned task is not awaited.
    /// </summary>
    private void OnDeviceUserRoleChanged() => InvokeAsync(StateHasChanged);

    private async Task LoadAsync()
    {
        // Set before the await so that renders during the fetch show Loading. The reloads after
        // Save and Cancel also go through this path.
        isLoading = true;
        // Detaches from the models about to be replaced. Without it the old instances would keep
        // calling OnConfigChanged and the store.
        Unwatch();
        // Clears the store so that the fresh models cached below become its new loaded values.
        DeviceConfigurationStore.ResetConfigurationStore();

        // The online flag taken from Status is passed to the service along with the id. A null
        // result skips every assignment, so each model keeps its current instance.
        var definition = await ConfigurationService.GetConfigurationsByIdAsync(DeviceId, Status.IsOnline());
        if (definition is not null)
        {
            // A model is replaced only when the device has that component. For example, a device
            // with no UPS keeps the current ConfigUps, which is a fresh empty one on the first
            // load.
            ConfigTariff = Get<TariffConfiguration, ConfigTariff>(definition) ?? ConfigTariff;
            ConfigHome = Get<HomeConfiguration, ConfigHome>(definition) ?? ConfigHome;
            ConfigAts = Get<AutomaticTransferSwitchConfiguration, ConfigAts>(definition) ?? ConfigAts;
            ConfigEss = Get<EnergyStorageSystemConfiguration, ConfigEss>(definition) ?? ConfigEss;
            ConfigEvConnectors = Get<SelmelixDeviceConfiguration, ConfigEvConnectors>(definition) ?? ConfigEvConnectors;
            ConfigHem = Get<HomeEnergyMonitorConfiguration, ConfigHem>(definition) ?? ConfigHem;
            ConfigPv = Get<SolarPanelConfiguration, ConfigPv>(definition) ?? ConfigPv;
            ConfigTransformer = Get<TransformerConfiguration, ConfigTransformer>(definition) ?? ConfigTransformer;
            ConfigUps = Get<UninterruptiblePowerSupplyConfiguration, ConfigUps>(definition) ?? ConfigUps;
            ConfigOptimizerPriority = Get<OptimizerApplicationConfiguration, ConfigOptimizerPriority>(definition) ?? ConfigOptimizerPriority;
        }

        // Rebuilt from the properties, so the list always holds the same instances that
        // BuildRenderTree passes to the sections.
        configs.Clear();
        configs.AddRange(new IConfig[] { ConfigTariff, ConfigHome, ConfigAts, ConfigEss, ConfigEvConnectors, ConfigHem, ConfigPv, ConfigTransformer, ConfigUps, ConfigOptimizerPriority });
        foreach (var config in configs)
        {
            // The reset comes before caching, so the store holds each model in its reset state. It
            // also comes before subscribing, so any change the reset raises does not reach
            // OnConfigChanged.
            config.ResetConfigState();
            DeviceConfigurationStore.CacheOrUpdateCurrentConfiguration(config);
            ((INotifyPropertyChanged)config).PropertyChanged += OnConfigChanged;
        }

        isLoading = false;
        // The device page's loading state ends here when the page opens on this tab, as each of its tabs ends it.
        LoadingStateStore.SetLoadingState(false);
    }

    /// <summary>
    /// The device's component of type TIn as the portal's model, or null when the device has none.
    /// </summary>
    private TOut? Get<TIn, TOut>(IConfigurationDefinition definition)
        where TIn : class
        where TOut : class, IConfig
    {
        // Only the first component of type TIn is used. If the definition has two of the same
        // type, only the first is shown and saved.
        var component = definition.Components.OfType<TIn>().FirstOrDefault();
        return component is null ? null : ConfigurationService.GetConfig<TIn, TOut>(DeviceId, component);
    }

    private void OnConfigChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes to ConfigState itself are skipped, so only edits to other properties start a
        // recheck. If the recheck raises a ConfigState change, that change does not loop back into
        // this handler.
        if (sender is IConfig config && e.PropertyName != nameof(IConfig.ConfigState))
        {
            DeviceConfigurationStore.CheckIfHasModificationsAndUpdateConfigState(config);
            // Not awaited. InvokeAsync runs the render on the component's dispatcher whichever
            // context raised PropertyChanged.
            InvokeAsync(StateHasChanged);
        }
    }

    private async Task SaveAsync()
    {
        // Set before any await so the save button shows its loading state at once. It stays true
        // through the reload below.
        isSaving = true;
        var id = DeviceId;
        // Each save that fails has published its error; all saved, the user is told so.
        var saved = true;
        // ToList fixes the set to send before the first await, so edits made while the saves run
        // are not added to this pass.
        foreach (var config in configs.Where(c => c.ConfigState == ConfigState.ConfiguredNotSaved).ToList())
        {
            switch (config)
            {
                // The seven device components go through SetConfigAsync with their component type.
                // A null result clears saved, but the loop goes on. For example, if ATS fails and
                // PV succeeds, both are attempted and no success message is shown.
                case ConfigAts ats:
                    saved &= await ConfigurationService.SetConfigAsync<ConfigAts, AutomaticTransferSwitchConfiguration, AutomaticTransferSwitch>(id, ats, ConfigurableComponentType.ATS) is not null;
                    break;
                case ConfigEss ess:
                    saved &= await ConfigurationService.SetConfigAsync<ConfigEss, EnergyStorageSystemConfiguration, EnergyStorageSystem>(id, ess, ConfigurableComponentType.ESS) is not null;
                    break;
                case ConfigHem hem:
                    saved &= await ConfigurationService.SetConfigAsync<ConfigHem, HomeEnergyMonitorConfiguration, HomeEnergyMonitor>(id, hem, ConfigurableComponentType.HEM) is not null;
                    break;
                case ConfigPv pv:
                    saved &= await ConfigurationService.SetConfigAsync<ConfigPv, SolarPanelConfiguration, SolarPanel>(id, pv, ConfigurableComponentType.PV) is not null;
                    break;
                case ConfigTransformer transformer:
                    saved &= await ConfigurationService.SetConfigAsync<ConfigTransformer, TransformerConfiguration, Transformer>(id, transformer, ConfigurableComponentType.Transformer) is not null;
                    break;
                case ConfigUps ups:
                    saved &= await ConfigurationService.SetConfigAsync<ConfigUps, UninterruptiblePowerSupplyConfiguration, UninterruptiblePowerSupply>(id, ups, ConfigurableComponentType.UPS) is not null;
                    break;
                case ConfigHome home:
                    saved &= await ConfigurationService.SetConfigAsync<ConfigHome, HomeConfiguration, Home>(id, home, ConfigurableComponentType.Home) is not null;
                    break;
                // Tariff, EV connectors and optimizer are first converted by SetConfig, then sent
                // as a one-item list through SetConfigsAsync.
                case ConfigTariff tariff:
                    saved &= await ConfigurationService.SetConfigsAsync(id, new List<IComponentConfiguration> { ConfigurationService.SetConfig<ConfigTariff, TariffConfiguration>(tariff, ConfigurableComponentType.Tariff) }) is not null;
                    break;
                case ConfigEvConnectors ev:
                    saved &= await ConfigurationService.SetConfigsAsync(id, new List<IComponentConfiguration> { ConfigurationService.SetConfig<ConfigEvConnectors, SelmelixDeviceConfiguration>(ev, ConfigurableComponentType.Selmelix) }) is not null;
                    break;
                case ConfigOptimizerPriority optimizer:
                    saved &= await ConfigurationService.SetConfigsAsync(id, new List<IComponentConfiguration> { ConfigurationService.SetConfig<ConfigOptimizerPriority, OptimizerApplicationConfiguration>(optimizer, ConfigurableComponentType.Optimizer) }) is not null;
                    break;
            }
        }

        // Runs even when a save failed, so unsaved copies are dropped and the form is refetched
        // either way.
        DeviceConfigurationStore.DeleteUnsavedConfigs();
        await LoadAsync();
        isSaving = false;
        // The success message appears only when every attempted save returned non-null.
        // OnTariffUpdated is raised in every case, even when no tariff was edited and even when
        // nothing was sent.
        if (saved)
            Snackbar.Add(Loc["common.successfullyUpdated"].Format(Loc["configurations"]), Severity.Success);
        await OnTariffUpdated.InvokeAsync();
    }

    private async Task CancelAsync()
    {
        // Cancel does not restore from the store's cache. It discards the unsaved copies and
        // refetches everything from the service through LoadAsync.
        DeviceConfigurationStore.DeleteUnsavedConfigs();
        await LoadAsync();
    }

    private void Unwatch()
    {
        // Removing a handler that was never added has no effect, so this also works on the empty
        // list before the first load.
        foreach (var config in configs)
        {
            ((INotifyPropertyChanged)config).PropertyChanged -= OnConfigChanged;
        }
    }

    public void Dispose()
    {
        // The role handler is added only after the first render. Removing it when it was never
        // added does nothing.
        Unwatch();
        UserRoleStore.OnDeviceUserRoleChanged -= OnDeviceUserRoleChanged;
    }

    /// <summary>
    /// The sections get the model instances themselves, not copies, so whatever they change is seen
    /// by OnConfigChanged whenever the model raises PropertyChanged.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Class", "device-configuration");
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<HomesConfiguration>(3);
            stack.AddComponentParameter(4, "ConfigTariff", ConfigTariff);
            stack.AddComponentParameter(5, "ConfigHome", ConfigHome);
            stack.AddComponentParameter(6, "MainState", MainState);
            stack.AddComponentParameter(7, "Status", Status);
            stack.AddComponentParameter(8, "UserIsContributorOrAdmin", UserIsContributorOrAdmin);
            stack.CloseComponent();

            stack.OpenComponent<HomeEnergyStationsConfiguration>(9);
            stack.AddComponentParameter(10, "ConfigAts", ConfigAts);
            stack.AddComponentParameter(11, "ConfigEss", ConfigEss);
            stack.AddComponentParameter(12, "ConfigEvConnectors", ConfigEvConnectors);
            stack.AddComponentParameter(13, "ConfigHem", ConfigHem);
            stack.AddComponentParameter(14, "ConfigPv", ConfigPv);
            stack.AddComponentParameter(15, "ConfigTransformer", ConfigTransformer);
            stack.AddComponentParameter(16, "ConfigUps", ConfigUps);
            stack.AddComponentParameter(17, "MainState", MainState);
            stack.AddComponentParameter(18, "Status", Status);
            stack.AddComponentParameter(19, "UserIsContributorOrAdmin", UserIsContributorOrAdmin);
            stack.CloseComponent();

            // Unlike the other two sections, the optimizer section gets no MainState.
            stack.OpenComponent<OrchestrateConfiguration>(20);
            stack.AddComponentParameter(21, "ConfigOptimizerPriority", ConfigOptimizerPriority);
            stack.AddComponentParameter(22, "Status", Status);
            stack.AddComponentParameter(23, "UserIsContributorOrAdmin", UserIsContributorOrAdmin);
            stack.CloseComponent();

            // The parent's ChildContent is placed between the sections and the buttons.
            stack.AddContent(24, ChildContent);

            stack.OpenElement(25, "div");
            stack.AddAttribute(26, "class", "d-inline-flex gap-2 justify-end py-4");
            stack.OpenComponent<MudButton>(27);
            stack.AddComponentParameter(28, "Color", Color.Secondary);
            stack.AddComponentParameter(29, "Variant", Variant.Outlined);
            // Cancel is disabled when there are no edits or while saving, but it does not depend
            // on the user's role.
            stack.AddComponentParameter(30, "Disabled", !HasModifications || isSaving);
            stack.AddComponentParameter(31, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelAsync));
            stack.AddComponentParameter(32, "ChildContent", (RenderFragment)(b => b.AddContent(33, Loc["common.button.cancel"].Value)));
            stack.CloseComponent();
            stack.OpenComponent<MyProgressButton>(34);
            stack.AddComponentParameter(35, "Color", Color.Primary);
            stack.AddComponentParameter(36, "Variant", Variant.Filled);
            // Save is disabled when there are no edits or when the user is not a contributor or
            // admin. While saving it is not disabled here; it gets Loading and LoadingText
            // instead.
            stack.AddComponentParameter(37, "Disabled", !HasModifications || !UserIsContributorOrAdmin);
            stack.AddComponentParameter(38, "Loading", isSaving);
            stack.AddComponentParameter(39, "LoadingText", Loc["common.saving"].Value);
            stack.AddComponentParameter(40, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAsync));
            stack.AddComponentParameter(41, "ChildContent", (RenderFragment)(b => b.AddContent(42, Loc["common.button.save"].Value)));
            stack.CloseComponent();
            stack.CloseElement();
        }));
        builder.CloseComponent();
    }
}
