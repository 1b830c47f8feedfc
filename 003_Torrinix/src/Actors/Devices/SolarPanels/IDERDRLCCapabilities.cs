/*
 * Holds DRLC capability figures: nullable AverageEnergy and MaxDemand numbers and an
 * OptionsImplemented string, each under an explicit JSON key.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.Graph;
using System.Text.Json.Serialization;

public interface IDERDRLCCapabilities : IGraphSerializable
{
    [JsonPropertyName("averageEnergy")]
    double? AverageEnergy { get; }

    [JsonPropertyName("maxDemand")]
    double? MaxDemand { get; }

    [JsonPropertyName("optionsImplemented")]
    string OptionsImplemented { get; }
}
