/*
 * Reads device catalog lists through the inherited FetchAllAsync, each method naming a catalog
 * route and a JSON converter that turns the reply into model objects. Every fetch catches any
 * exception and returns an empty sequence instead, so a failed request looks like an empty catalog
 * to callers. PreloadingCatalogs starts the fetches that need no brand name and returns without
 * waiting for them.
 */
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.Catalog;
using Torrinix.Common.Services.Catalog.Models;
using Torrinix.Text.Json;

namespace Torrinix.AdminPortal.Services;

public class CatalogService : FetchService, ICatalogService, IScopedService
{
    private const string  CatalogRoute = "devices/selmelix/catalog";

    public CatalogService(IServiceProvider serviceProvider, IHttpClientFactory factory) : base(serviceProvider, factory)
    {
        // Intentionally left blank
    }

    public async Task<IEnumerable<BatteryModel>> GetBatteriesFromBrandAsync(string brandName)
    {
        try
        {
            // The brand goes into the brandName query parameter, and the reply is read as a
            // battery model array.
            return await FetchAllAsync( ("devices/selmelix/catalog/batteries/brand?brandName=" + brandName), j=>BatteryModelJsonSerializer.GetBatteryModelArray(j));
        }
        catch
        {
            return Enumerable.Empty<BatteryModel>();
        }
    }

    public async Task<IEnumerable<string>> GetBatteryBrandsAsync()
    {
        try
        {
            // Brand lists are read as plain string arrays.
            return await FetchAllAsync( "devices/selmelix/catalog/batteries/brands", j => ( j.GetStringArray()));
        }
        catch
        {
            return Enumerable.Empty<string>();
        }
    }

    public async Task<IEnumerable<ElectricVehicleModel>> GetElectricVehiclesAsync()
    {
        try
        {
            return await FetchAllAsync(  "devices/selmelix/catalog/electricvehicles", j=>ElectricVehicleModelJsonSerializer.GetElectricVehicleModelArray(j));
        }
        catch
        {
            return Enumerable.Empty<ElectricVehicleModel>();
        }
    }

    public async Task<IEnumerable<string>> GetSolarPanelBrandsAsync()
    {
        try
        {
            return await FetchAllAsync( "devices/selmelix/catalog/solarpanels/brands", j=> ( j.GetStringArray()));
        }
        catch
        {
            return Enumerable.Empty<string>();
        }
    }

    public async Task<IEnumerable<SolarPanelModel>> GetSolarPanelsFromBrandAsync(string brandName)
    {
        try
        {
            // Solar panels are looked up by brand the same way as batteries.
            return await FetchAllAsync( "devices/selmelix/catalog/solarpanels/brand?brandName=" + brandName, j => SolarPanelModelJsonSerializer.GetSolarPanelModelArray(j));
        }
        catch
        {
            return Enumerable.Empty<SolarPanelModel>();
        }
    }

    public async Task<IEnumerable<SolarPanelSurfaceTypeModel>> GetSolarPanelsSurfaceTypesAsync()
    {
        try
        {
            return await FetchAllAsync( "devices/selmelix/catalog/solarpanelssurfacetypes", j=>SolarPanelSurfaceTypeModelJsonSerializer.GetSolarPanelSurfaceTypeModelArray(j));
        }
        catch
        {
            return Enumerable.Empty<SolarPanelSurfaceTypeModel>();
        }
    }

    public async Task<IEnumerable<UninterruptedPowerSupplyModel>> GetUninterruptedPowerSuppliesAsync()
    {
        try
        {
            return await FetchAllAsync( "devices/selmelix/catalog/uninterruptedpowersupply", j=>UninterruptedPowerSupplyModelJsonSerializer.GetUninterruptedPowerSupplyModelArray(j));
        }
        catch
        {
            return Enumerable.Empty<UninterruptedPowerSupplyModel>();
        }
    }

    public void PreloadingCatalogs()
    {
        // The combined task is discarded, so this returns immediately; because each fetch catches
        // its own exceptions, none surface here. The two by-brand lists are left out since they
        // need a brand name.
        _ = Task.WhenAll(new List<Task>
        {
            GetUninterruptedPowerSuppliesAsync(),
            GetSolarPanelsSurfaceTypesAsync(),
            GetSolarPanelBrandsAsync(),
            GetElectricVehiclesAsync(),
            GetBatteryBrandsAsync(),
        });
    }
}
