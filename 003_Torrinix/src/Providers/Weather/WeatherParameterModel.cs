/*
 * Pairs one WeatherParameter with a double value that may be null.
 */
using Torrinix.Actors.Weather.WeatherProvider;

namespace Torrinix.Providers.Weather;

public class WeatherParameterModel {
    public WeatherParameter Parameter {
        get;
        set;
    }

    public double? Value {
        get;
        set;
    }
}
