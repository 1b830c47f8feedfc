/*
 * Lists utilities and their tariffs through the inherited cached fetch, returning empty sequences
 * on failure and hiding tariffs whose names carry an expiry time that has passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Torrinix.AdminPortal.Services.Base;
using IServiceProvider = System.IServiceProvider;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Text.Json;
using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.AdminPortal.Services.Catalog;

public class TariffsService : FetchService, ITariffsService, IScopedService
{
    public const string TariffRoute = "devices/selmelix/catalog/tariffs";
    /// <summary>
    /// Matches names ending in any character, an underscore and ten digits; those digits are read
    /// as the expiry.
    /// </summary>
    private const string TariffNameFilter = @"._[0-9]{10}$";
    public TariffsService(IServiceProvider serviceProvider, IHttpClientFactory factory) : base(serviceProvider, factory)
    {
    }

    public async Task<IEnumerable<TariffModel>> GetTariffsByUtilityAsync(string utilityName)
    {
        try
        {
            // The cleaned utility name is part of the route, which is also the cache key, so each
            // utility is cached separately.
            var tariffs = await FetchAllAsync("devices/selmelix/catalog/tariffs/utility?name=" + utilityName.RemoveSpecialCharacters(), j => j.GetTariffModelArray());
            return tariffs.Where(n => IsValid(n));
        }
        catch
        {
            return Enumerable.Empty<TariffModel>();
        }
    }

    public async Task<IEnumerable<string>> GetUtilitiesAsync()
    {
        try
        {
            return await FetchAllAsync("devices/selmelix/catalog/tariffs/utilities", j => j.GetStringArray());
        }
        catch
        {
            return Enumerable.Empty<string>();
        }
    }

    private static bool IsValid(TariffModel tariff)
    {
        // Names without the suffix are always kept; the 50 ms limit bounds the regex match time.
        if (!Regex.Match(tariff.Name, TariffNameFilter, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(50)).Success)
        {
            return true;
        }
        return IsNotExpired(tariff);
    }

    private static bool IsNotExpired(TariffModel tariff)
    {
        // The last ten characters are the matched digits, read as Unix seconds; a suffix of
        // 2000000000 keeps the tariff while the current Unix time is below that value.
        if (!long.TryParse(tariff.Name[^10..], out var expirationTime))
        {
            return true;
        }
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        return expirationTime > now;
    }
}
