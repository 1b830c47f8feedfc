using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Actors.Weather.WeatherProvider;
using Torrinix.Common.Configuration;
using Torrinix.Common.Services.Weather.Meteomatics;
using Torrinix.GeoEncoding;
using Torrinix.Providers.Meteomatics;
using Torrinix.Stubs.Meteomatics;

namespace Torrinix.Common.Tests;

/// <summary>Meteomatics weather through its stand-in (stubs/Meteomatics), which computes answers from its station list.</summary>
public sealed class MeteomaticsTests : IDisposable
{
    /// <summary>
    /// Started once per test instance and stopped in Dispose.
    /// </summary>
    private readonly MeteomaticsStandIn standIn = MeteomaticsStandIn.StartOnFreePort("torrinix", "s3cret");

    public void Dispose() => standIn.Dispose();

    private IMeteomaticsWeatherProvider Weather(string password = "s3cret") => new ServiceCollection()
        .AddHttpClient()
        .Configure<MeteomaticsOptions>(o => (o.ApiUrl, o.UserName, o.Password) = (standIn.BaseUrl, "torrinix", password))
        .AddSingleton<IMeteomaticsWeatherProvider, MeteomaticsWeatherProvider>()
        .BuildServiceProvider().GetRequiredService<IMeteomaticsWeatherProvider>();

    /// <summary>The coordinates of the request are written the same on a comma-decimal culture.</summary>
    [Fact]
    public async Task NearestStations_AreFoundAroundAPointAndInABox()
    {
        var weather = Weather();
        var start = new DateTimeOffset(2026, 6, 1, 0, 0, 0, TimeSpan.Zero);

        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        var nearPoint = await weather.GetNearestStationsByLocationAsync(new Point(45.5, -73.6, 50), [WeatherParameter.TemperatureMean2Meter1HourC], start, start.AddDays(1));
        var inBox = await weather.GetNearestStationsByLocationAsync(new Point(46, -73), new Point(45, -74), [WeatherParameter.TemperatureMean2Meter1HourC], start, start.AddDays(1));
        CultureInfo.CurrentCulture = culture;

        // Six stations are found around the point, and the first is Montreal Trudeau, with its
        // coordinates as lat,lon text.
        Assert.Equal(6, nearPoint.Count);
        Assert.Equal(("wmo_071560", "Montreal Trudeau", "45.4706,-73.7408"), (nearPoint[0].StationId, nearPoint[0].Name, nearPoint[0].LocationLatLon));
        // The box is given by its corners at 46,-73 and 45,-74. The ids are sorted because the
        // test does not assert their order.
        Assert.Equal(["wmo_071560", "wmo_071630"], inBox.Select(s => s.StationId).Order());
        // With the wrong password the call throws HttpRequestException, even though its parameters
        // and dates are null.
        await Assert.ThrowsAsync<HttpRequestException>(() => Weather("wrong").GetNearestStationsByLocationAsync(new Point(45.5, -73.6), null!, null, null));
    }

    /// <summary>The stand-in's values carry decimals (see MeteomaticsStandIn.ValueOf); they parse the same on a comma-decimal culture.</summary>
    [Fact]
    public async Task StationSeries_AreParsedWhateverTheCulture()
    {
        var weather = Weather();
        var start = new DateTimeOffset(2026, 6, 1, 10, 0, 0, TimeSpan.Zero);
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            // Running from 10:00 to 12:00 hourly, with both ends included, gives three timestamps.
            var one = await weather.GetWeatherDataByStationAsync("wmo_071560", [WeatherParameter.TemperatureMean2Meter1HourC, WeatherParameter.GlobalRad1HourWh],
                start, start.AddHours(2), Frequency.Hours, 1);
            var several = await weather.GetWeatherDataByStationListAsync(["wmo_071560", "wmo_071880"], [WeatherParameter.TemperatureMean2Meter1HourC],
                start, start.AddHours(1), Frequency.Hours, 1);

            double? Value(DateTimeOffset at, int parameter) => one.DateParameterValuesDict[at].ParameterValuesList[parameter].Value;
            Assert.Equal(3, one.DateParameterValuesDict.Count);
            // The temperature rises by 0.25 each hour, and the radiation at 12:00 is exactly
            // 612.5.
            Assert.Equal(0.25, Value(start.AddHours(1), 0) - Value(start, 0));
            Assert.Equal(612.5, Value(start.AddHours(2), 1));
            // The series are keyed by each station's lat,lon text rather than its id; wmo_071560
            // maps to 45.4706,-73.7408, as in the station search.
            Assert.Equal(["45.4386,-71.6917", "45.4706,-73.7408"], several!.Keys.Order());
            // A one-hour span gives two timestamps for each station.
            Assert.All(several.Values, v => Assert.Equal(2, v.DateParameterValuesDict.Count));
            Assert.Equal(0.25, several["45.4706,-73.7408"].DateParameterValuesDict[start.AddHours(1)].ParameterValuesList[0].Value
                - several["45.4706,-73.7408"].DateParameterValuesDict[start].ParameterValuesList[0].Value);
        }
        finally
        {
            // Restores the culture even when an assertion fails.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
