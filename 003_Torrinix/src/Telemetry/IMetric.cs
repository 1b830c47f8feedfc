namespace Torrinix.Telemetry;

/// <summary>
/// A metric with up to five dimensions; the bool results tell whether the value was accepted.
/// </summary>
public interface IMetric
{
    void TrackValue(double metricValue);

    bool TrackValue(double metricValue, string dimension1Value, string dimension2Value);

    bool TrackValue(double metricValue, string dimension1Value, string dimension2Value, string dimension3Value);

    bool TrackValue(double metricValue, string dimension1Value, string dimension2Value, string dimension3Value, string dimension4Value, string dimension5Value);
}
