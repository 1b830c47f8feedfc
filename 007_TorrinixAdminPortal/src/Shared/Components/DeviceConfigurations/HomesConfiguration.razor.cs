/*
 * Drives the tariff part of a home device configuration form. Once the bound tariff is no longer
 * Loading, it fetches the rates for the configured utility and the list of all utilities, then
 * re-renders. Picking a utility reloads that utility's rates and clears the chosen rate, selecting
 * it automatically when only one rate exists. Each change ends in OnRateNameChanged, which keeps
 * resourceURL matched to the current rate name.
 */
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes;
using Torrinix.AdminPortal.Services.Catalog;
using Torrinix.Common.Services.Catalog.Models;
using MudBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;

namespace Torrinix.AdminPortal.Shared.Components.DeviceConfigurations
{
    [Authorize]
    [Layout(typeof(MainLayout))]
    public sealed partial class HomesConfiguration : ConfigurationComponent
    {
        private bool hasOnlyOneTariffRate;
        /// <summary>
        /// Set after the one-time fetch, so the re-render caused by StateHasChanged does not start
        /// the fetch again in an endless loop.
        /// </summary>
        private bool isPreloadingDone;

        [Inject]
        public ITariffsService TariffsService { get; set; } = default!;
        [Parameter]
        public ConfigTariff ConfigTariff { get; set; } = new();
        [Parameter]
        public ConfigHome ConfigHome { get; set; } = new();
        [Parameter]
        public ConfigState MainState { get; set; }

        private IEnumerable<uint> amperList = new List<uint>() { 100, 125, 150, 200, 225, 250, 300, 400 };
        private bool? realTimePricing = false;
        private string resourceURL = string.Empty;
        private IEnumerable<string> tariffUtilities = Enumerable.Empty<string>();
        private IEnumerable<TariffModel> tariffUtilityRates = Enumerable.Empty<TariffModel>();

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // firstRender is ignored because the tariff may still be Loading on the first render,
            // so preloading can happen on a later render.
            if (ConfigTariff.ConfigState != ConfigState.Loading && !isPreloadingDone)
            {
                await PreloadingUtilitiesAsync();
                StateHasChanged();
            }
        }

        private void OnRateNameChanged(string rateName)
        {
            if (string.IsNullOrEmpty(rateName))
            {
                ConfigTariff.TariffName = string.Empty;
                resourceURL = string.Empty;
            }

            else
            {
                ConfigTariff.TariffName = rateName;
                // Case-sensitive match by name; an unknown name or a rate without a Uri leaves the
                // URL empty.
                resourceURL = tariffUtilityRates.FirstOrDefault(r => r.Name.Equals(rateName))?.Uri
                    ?? string.Empty;
            }
        }

        private async Task OnUtilityNameChangedAsync(string utilityName)
        {
            ConfigTariff.Utility = utilityName;

            if (string.IsNullOrEmpty(utilityName))
            {
                tariffUtilityRates = Enumerable.Empty<TariffModel>();
                ConfigTariff.TariffName = string.Empty;
                ConfigTariff.Utility = string.Empty;
            }

            else
            {
                tariffUtilityRates = await TariffsService.GetTariffsByUtilityAsync(utilityName);
                ConfigTariff.TariffName = string.Empty;
                // If the utility has exactly one rate, that rate is chosen without user input; two
                // or more rates leave the name empty.
                hasOnlyOneTariffRate = tariffUtilityRates.Count() == 1;
                if (hasOnlyOneTariffRate)
                {
                    ConfigTariff.TariffName = tariffUtilityRates.Single().Name;
                }
            }

            // Runs on both branches so resourceURL follows the cleared or auto-selected rate name.
            OnRateNameChanged(ConfigTariff.TariffName);

        }

        private async Task PreloadingUtilitiesAsync()
        {
            tariffUtilityRates = await TariffsService.GetTariffsByUtilityAsync(ConfigTariff.Utility);

            tariffUtilities = await TariffsService.GetUtilitiesAsync();

            // Restores the URL for a tariff name already stored in the loaded configuration.
            OnRateNameChanged(ConfigTariff.TariffName);
            isPreloadingDone = true;
        }
    }
}
