/*
 * Groups the parameter values for one station at one DateTimeOffset; the constructor stores the
 * given list itself, not a copy.
 */
namespace Torrinix.Providers.Weather;

public class WeatherStationDateModel(
    DateTimeOffset date,
    List<WeatherParameterModel> parameterValuesList
) {
    public DateTimeOffset Date {
        get;
        set;
    } = date;

    public List<WeatherParameterModel> ParameterValuesList {
        get;
        set;
    } = parameterValuesList;
}
