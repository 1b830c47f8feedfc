/*
 * Runs TariffProvider against the table store from Storage.Services, and also tests the OpenEI
 * conversions, which need no storage. Each storage test uses a unique utility name, so rows
 * written by other tests never mix in. Updating or decommissioning a tariff keeps the old version
 * under the tariff name with the new end date appended. The OpenEI conversion rewrites characters
 * in names so they can serve as table keys.
 */
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Actors.Tariffs;
using Torrinix.Common.Services.Tariff;
using Torrinix.Common.Services.Tariff.Models;
using Torrinix.Common.Services.Tariff.Openei;

namespace Torrinix.Common.Tests;

/// <summary>Tariffs in the "tariffs" table; OpenEI items turned into tariffs.</summary>
public class TariffTests
{
    private static ServiceProvider Services() => Storage.Services(s => s.AddSingleton<ITariffProvider, TariffProvider>());

    [Fact]
    public async Task Tariff_IsAddedUpdatedWithArchiveThenDecommissioned()
    {
        using var services = Services();
        var tariffs = services.GetRequiredService<ITariffProvider>();
        var utility = Storage.Unique("utility");
        var first = new Actors.Tariffs.Tariff(1_700_000_000, "Residential", utility, "CA", "first", source: TariffSource.Torrinix);

        await tariffs.AddTariffAsync(first);
        // The update moves "first" to Residential_1710000000, which is the name plus the update's
        // EndDate, and keeps "second" under Residential.
        await tariffs.UpdateTariffAsync(first with { Description = "second", EndDate = 1_710_000_000 });

        Assert.Equal("second", (await tariffs.GetTariffAsync(utility, "Residential"))!.Description);
        Assert.Equal("first", (await tariffs.GetTariffAsync(utility, "Residential_1710000000"))!.Description);

        // Decommissioning returns true, removes Residential and archives it as
        // Residential_1720000000 from the EndDate passed. The utility then lists only the two
        // suffixed names.
        Assert.True(await tariffs.DecommissionTariffAsync(first with { EndDate = 1_720_000_000 }));

        Assert.Null(await tariffs.GetTariffAsync(utility, "Residential"));
        Assert.Equal(["Residential_1710000000", "Residential_1720000000"],
            (await tariffs.GetTariffsByUtilityNameAsync(utility)).Select(t => t.TariffName).Order());
    }

    [Fact]
    public async Task OnlyTorrinixTariffs_CanBeDeleted()
    {
        using var services = Services();
        var tariffs = services.GetRequiredService<ITariffProvider>();
        var openEi = new Actors.Tariffs.Tariff(1_700_000_000, "Imported", Storage.Unique("utility"), source: TariffSource.OpenEI);
        await tariffs.AddTariffAsync(openEi);

        // An OpenEI tariff refuses deletion with ArgumentException, and so does a name that was
        // never stored.
        await Assert.ThrowsAsync<ArgumentException>(() => tariffs.DeleteTariffAsync(openEi));
        await Assert.ThrowsAsync<ArgumentException>(() => tariffs.DeleteTariffAsync(openEi with { TariffName = "missing" }));
    }

    [Fact]
    public void OpenEiPeriod_KeepsEachOfItsHourRanges_AndAnItemWithoutSchedulesIsStillATariff()
    {
        // Hours 10 to 12 and 20 to 23 use period 1; every other hour uses period 0.
        var periods = Enumerable.Range(0, 24).Select(h => h is >= 10 and <= 12 or >= 20 ? 1 : 0).ToList();

        var blocks = OpenEIHelper.BuildTariffsPerHours(periods, [[new OpeneiEnergyRateStructure { Rate = 0.25 }], [new OpeneiEnergyRateStructure { Rate = 0.4 }]]);

        // Each run of period-1 hours stays its own inclusive range instead of being merged into
        // one span from 10 to 23.
        Assert.Equal([(10, 12), (20, 23)], blocks[1].Hours.Select(h => (h.Start, h.End)));
        // With only Name, Utility and Startdate set, and no rates or schedules, ToTariff still
        // returns a tariff.
        Assert.NotNull(new OpeneiItem { Name = "n", Utility = "u", Startdate = 1 }.ToTariff());
    }

    [Fact]
    public async Task OpenEiItem_BecomesATariffWithTableSafeKeys()
    {
        // On weekdays, period 1 runs from hour 16 through 20 in every month, and weekends stay in
        // period 0 throughout. The name and utility carry characters the conversion rewrites.
        var item = new OpeneiItem
        {
            Name = @"E-1 \ Time?of#Use",
            Utility = "Pacific/Gas|Electric",
            Country = "USA",
            Startdate = 1_700_000_000,
            Enddate = 1_730_000_000,
            Energyratestructure = [[new OpeneiEnergyRateStructure { Rate = 0.25, Unit = "kWh" }], [new OpeneiEnergyRateStructure { Rate = 0.4, Unit = "kWh" }]],
            Energyweekdayschedule = Enumerable.Range(0, 12).Select(m => Enumerable.Range(0, 24).Select(h => h is >= 16 and < 21 ? 1 : 0).ToList()).ToList(),
            Energyweekendschedule = Enumerable.Range(0, 12).Select(_ => Enumerable.Repeat(0, 24).ToList()).ToList(),
        };

        var tariff = item.ToTariff()!;

        // The backslash, ? and # in the name, and the / and | in the utility, each become a space,
        // and the name gets the end date as a suffix.
        Assert.Equal(("E-1   Time of Use_1730000000", "Pacific Gas Electric", TariffSource.OpenEI),
            (tariff.TariffName, tariff.UtilityName, tariff.Source));
        // The period-1 rate appears as a Value in the JSON, which is compared ignoring spaces and
        // case.
        Assert.Contains("\"Value\":0.4", tariff.TariffJson.Replace(" ", ""), StringComparison.OrdinalIgnoreCase);

        using var services = Services();
        var tariffs = services.GetRequiredService<ITariffProvider>();
        await tariffs.AddTariffAsync(tariff);
        // Stored and read back under the rewritten keys, the JSON comes back unchanged.
        Assert.Equal(tariff.TariffJson, (await tariffs.GetTariffAsync(tariff.UtilityName, tariff.TariffName))!.TariffJson);
    }
}
