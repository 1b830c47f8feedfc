using Torrinix.Actors.Weather;

namespace Torrinix.Providers.Weather;

public class WeatherParameterModel {
    public WeatherProvider.WeatherParameter Parameter {
        get;
        set;
    }

    /// <summary>
    /// Null means no value, so callers must not treat it as zero.
    /// </summary>
    public double? Value {
        get;
        set;
    }
}
