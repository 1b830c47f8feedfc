/*
 * Configuration contract for a PV component, covering panel brand and model, array layout and
 * counts, orientation, mounting details, and DER data held as strings.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

[ConfigurableComponentType(type: ConfigurableComponentType.PV)]
public partial interface ISolarPanelConfiguration : IComponentConfiguration
{
    /// <summary>
    /// AttachedPvs is uint while the series, parallel, string and per-string counts are int, so
    /// only AttachedPvs rules out negatives through its type.
    /// </summary>
    [JsonPropertyName("attachedPvs")]
    uint AttachedPvs { get; }

    [JsonPropertyName("azimuth_angle")]
    decimal Azimuth { get; }

    [JsonPropertyName("brand")]
    string Brand { get; }

    double? CellTemperatureOffset { get; }

    bool? DcOptimizer { get; }

    /// <summary>
    /// The three DER members are strings rather than the IDERCapability, IDERDeviceInformation and
    /// IDERSettings types, and none of them names a JSON key.
    /// </summary>
    string DERCapability { get; }

    string DERDeviceInformation { get; }

    string DERSettings { get; }

    [JsonPropertyName("model")]
    string Model { get; }

    [JsonPropertyName("mounting_standoff")]
    string MountingStandoff { get; }

    [JsonPropertyName("number_in_parallel")]
    int NumberInParallel { get; }

    [JsonPropertyName("number_in_series")]
    int NumberInSeries { get; }

    int NumberOfStrings { get; }

    int PanelsPerString { get; }

    [JsonPropertyName("pv_array_height")]
    SolarPanelArrayHeight? PvArrayHeight { get; }

    [JsonPropertyName("type_of_surface")]
    string Surface { get; }

    [JsonPropertyName("tilt_angle")]
    decimal Tilt { get; }

    double? WindAdjustFactor { get; }
}
