// Part of the stand-in for the Torrinix cloud service (stubs/GraphService): the REST routes the portal reads its
// catalogs from (006 Services/CatalogService.cs, Catalog/TariffsService.cs and Catalog/EventsCatalogService.cs, GET
// relative to the portal's HttpClient base address, with the signed-in user's bearer token). Each answers from 002's
// catalog providers over their Azure tables and blob (Storage:Configuration, Azurite on 127.0.0.1), written with the
// models' own ToJson in the shapes the portal reads back (string arrays, model arrays, the events catalog object).
using System.Text.Json;
using Torrinix.Common.Services.Catalog;
using Torrinix.Common.Services.Catalog.Models;
using Torrinix.Common.Services.Tariff;
using Torrinix.GraphService.SignIn;
using Torrinix.Text.Json;

namespace Torrinix.GraphService;

public static class CatalogRoutes
{
    public static void MapCatalogs(this WebApplication app)
    {
        var catalog = app.MapGroup("/devices/selmelix").AddEndpointFilter(async (context, next) =>
        {
            // The user's token, checked as the gateway checks it (the sign-in stand-in's signature, issuer and lifetime).
            var header = context.HttpContext.Request.Headers.Authorization.ToString();
            var token = header.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : "";
            var signIn = context.HttpContext.RequestServices.GetRequiredService<SignInService>();
            return token.Length > 0 && signIn.Validate(SignInEndpoints.Issuer(context.HttpContext.Request), token) is not null
                ? await next(context)
                : Results.Unauthorized();
        });
        catalog.MapGet("/catalog/tariffs/utilities", async (ITariffProvider tariffs, CancellationToken cancellationToken) =>
            Strings((await tariffs.GetTariffsAsync("", "", cancellationToken) ?? []).Select(t => t.UtilityName).Distinct()));
        catalog.MapGet("/catalog/tariffs/utility", async (string name, ITariffProvider tariffs, CancellationToken cancellationToken) =>
            // A tariff of Torrinix's own may have no description or source address; the portal reads every field as a string.
            Models((await tariffs.GetTariffsByUtilityNameAsync(name, cancellationToken) ?? [])
                .Select(t => new TariffModel(t.Description ?? "", t.TariffName, t.Uri ?? "", t.UriSource ?? "", t.UtilityName))));
        catalog.MapGet("/catalog/batteries/brands", async (IBatteryProvider batteries) =>
            Strings((await batteries.GetBatteriesAsync() ?? []).Select(b => b.BrandName).Distinct()));
        catalog.MapGet("/catalog/batteries/brand", async (string brandName, IBatteryProvider batteries) =>
            Models(await batteries.GetBatteriesByBrandAsync(brandName) ?? []));
        catalog.MapGet("/catalog/solarpanels/brands", async (ISolarPanelProvider panels) =>
            Strings((await panels.GetSolarPanelsAsync() ?? []).Select(p => p.BrandName).Distinct()));
        catalog.MapGet("/catalog/solarpanels/brand", async (string brandName, ISolarPanelProvider panels) =>
            Models(await panels.GetSolarPanelsByBrandAsync(brandName) ?? []));
        catalog.MapGet("/catalog/solarpanelssurfacetypes", async (ISolarPanelSurfaceTypeProvider surfaces) =>
            Models(await surfaces.GetSolarPanelSurfaceTypesAsync() ?? []));
        catalog.MapGet("/catalog/uninterruptedpowersupply", async (IUninterruptedPowerSupplyProvider supplies) =>
            Models(await supplies.GetUninterruptedPowerSupplyAsync() ?? []));
        catalog.MapGet("/catalog/electricvehicles", async (IElectricVehicleProvider vehicles) =>
            Models(await vehicles.GetElectricVehiclesAsync() ?? []));
        catalog.MapGet("/eventscatalog", async (IEventsCatalogProvider events) =>
        {
            var eventsCatalog = await events.GetEventsCatalogAsync();
            return Json(w => w.WriteObject(eventsCatalog));
        });
    }

    private static IResult Strings(IEnumerable<string> values) => Json(w => w.WriteArray(values, (a, v) => a.WriteStringValue(v)));

    private static IResult Models<T>(IEnumerable<T> models) where T : Graph.IJsonSerialize => Json(w => w.WriteArray(models, (a, m) => a.WriteObject(m)));

    private static IResult Json(Action<Utf8JsonWriter> write)
    {
        using var stream = new MemoryStream();
        using (var writer = new Utf8JsonWriter(stream))
            write(writer);
        return Results.Bytes(stream.ToArray(), "application/json");
    }
}
