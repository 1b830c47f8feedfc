/*
 * Indexes one station's per-date readings by DateTimeOffset; FetchDate is not set by the
 * constructor and stays default until assigned.
 */
namespace Torrinix.Providers.Weather;

public class WeatherValuesModel(
    string stationId,
    Dictionary<DateTimeOffset, WeatherStationDateModel> dateParameterValuesDict
) {
    /// <summary>
    /// DateTimeOffset keys compare by instant, so the same moment written with two offsets maps to
    /// one entry.
    /// </summary>
    public Dictionary<DateTimeOffset, WeatherStationDateModel> DateParameterValuesDict {
        get;
        set;
    } = dateParameterValuesDict;

    public DateTimeOffset FetchDate {
        get;
        set;
    }

    public string StationId {
        get;
        set;
    } = stationId;
}
