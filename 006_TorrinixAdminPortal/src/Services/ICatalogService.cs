/*
 * Contract for reading device catalog data: brand lists, models filtered by brand, fixed lists of
 * vehicles, solar surface types and UPS units, and a preload call.
 */
using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.AdminPortal.Services;

public interface ICatalogService
{
    Task<IEnumerable<BatteryModel>> GetBatteriesFromBrandAsync(string brandName);

    Task<IEnumerable<string>> GetBatteryBrandsAsync();

    Task<IEnumerable<ElectricVehicleModel>> GetElectricVehiclesAsync();

    Task<IEnumerable<string>> GetSolarPanelBrandsAsync();

    Task<IEnumerable<SolarPanelModel>> GetSolarPanelsFromBrandAsync(string brandName);

    Task<IEnumerable<SolarPanelSurfaceTypeModel>> GetSolarPanelsSurfaceTypesAsync();

    Task<IEnumerable<UninterruptedPowerSupplyModel>> GetUninterruptedPowerSuppliesAsync();

    /// <summary>
    /// Returns without a task to await.
    /// </summary>
    void PreloadingCatalogs();
}
