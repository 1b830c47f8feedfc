/*
 * Checks the date extensions for interval rounding, time-zone conversion and period validation,
 * then JSON writing and camel-casing.
 */
using Torrinix.Common.Extensions;
using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.Common.Tests;

/// <summary>The date, JSON and string helpers (the table-key sanitiser is in TariffTests.OpenEiItem_BecomesATariffWithTableSafeKeys).</summary>
public class HelperTests
{
    [Fact]
    public void Dates_RoundToIntervalsAndPeriodsAreChecked()
    {
        // 10:02:30 is 150 seconds past 10:00 and 150 seconds before 10:05, so the five-minute
        // roundings land on those two boundaries.
        var at = new DateTimeOffset(2026, 3, 1, 10, 2, 30, TimeSpan.FromHours(-5));
        var five = TimeSpan.FromMinutes(5);

        Assert.Equal(at.AddSeconds(150), at.RoundUpToNearestInterval(five));
        Assert.Equal(at.AddSeconds(-150), at.RoundDownToNearestInterval(five));
        // At exactly halfway, rounding to the nearest interval goes down; one second later it goes
        // up.
        Assert.Equal(at.AddSeconds(-150), at.RoundToNearestInterval(five));
        Assert.Equal(at.AddSeconds(150), at.AddSeconds(1).RoundToNearestInterval(five));
        // A time already on a boundary stays where it is when rounded up.
        Assert.Equal(at.AddSeconds(150), at.AddSeconds(150).RoundUpToNearestInterval(five));
        Assert.Equal(TimeSpan.FromHours(1), at.ToZonedDateTime("Europe/Paris").Offset);

        // An end six months later is accepted, but an end before the start or 187 days later
        // throws, so the allowed span ends somewhere between the two.
        at.ValidateOrderAndPeriod(at.AddMonths(6));
        Assert.ThrowsAny<ArgumentException>(() => at.ValidateOrderAndPeriod(at.AddDays(-1)));
        Assert.ThrowsAny<ArgumentException>(() => at.ValidateOrderAndPeriod(at.AddDays(187)));
    }

    [Fact]
    public async Task Json_AndCamelCase()
    {
        // Property names come out camel-cased and the number is unquoted.
        Assert.Equal("{\"brandName\":\"Acme\",\"id\":3,\"modelName\":\"U-3\"}", await new UninterruptedPowerSupplyModel("Acme", 3, "U-3").ToJsonStringAsync());
        Assert.Equal("stateOfCharge", "StateOfCharge".ToCamelCase());
    }
}
