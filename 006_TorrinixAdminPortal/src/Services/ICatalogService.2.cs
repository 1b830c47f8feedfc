/*
 * Contract for equipment catalogs: brand lists for batteries and solar panels, models filtered by
 * brand name, flat model lists and a synchronous preload entry point.
 */
using Torrinix.AdminPortal.Services.Base;
using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.AdminPortal.Services
{
    public interface ICatalogService : IScopedService
    {

        Task<IEnumerable<BatteryModel>> GetBatteriesFromBrandAsync(string brandName);

        Task<IEnumerable<string>> GetBatteryBrandsAsync();

        Task<IEnumerable<ElectricVehicleModel>> GetElectricVehiclesAsync();

        Task<IEnumerable<string>> GetSolarPanelBrandsAsync();

        Task<IEnumerable<SolarPanelModel>> GetSolarPanelsFromBrandAsync(string brandName);

        Task<IEnumerable<SolarPanelSurfaceTypeModel>> GetSolarPanelsSurfaceTypesAsync();

        Task<IEnumerable<UninterruptedPowerSupplyModel>> GetUninterruptedPowerSuppliesAsync();

        /// <summary>
        /// Returns void and cannot be awaited, unlike every other member here.
        /// </summary>
        void PreloadingCatalogs();

    }
}
