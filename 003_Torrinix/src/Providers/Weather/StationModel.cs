/*
 * Holds one weather station's descriptive record, with every field kept as an unparsed string,
 * including location, elevation, dates and distances.
 */
namespace Torrinix.Providers.Weather;

public class StationModel {
    public string StationCategory {
        get;
        set;
    }

    public string StationType {
        get;
        set;
    }

    public string StationId {
        get;
        set;
    }

    public string WmoId {
        get;
        set;
    }

    public string AlternativeIds {
        get;
        set;
    }

    public string Name {
        get;
        set;
    }

    /// <summary>
    /// Latitude and longitude share this one string, so callers must split and parse it themselves.
    /// </summary>
    public string LocationLatLon {
        get;
        set;
    }

    public string Elevation {
        get;
        set;
    }

    public string StartDate {
        get;
        set;
    }

    public string EndDate {
        get;
        set;
    }

    /// <summary>
    /// Distances are strings, so sorting them as text does not give numeric order; parse them
    /// before comparing.
    /// </summary>
    public string HorizontalDistance {
        get;
        set;
    }

    public string VerticalDistance {
        get;
        set;
    }

    public string EffectiveDistance {
        get;
        set;
    }
}
