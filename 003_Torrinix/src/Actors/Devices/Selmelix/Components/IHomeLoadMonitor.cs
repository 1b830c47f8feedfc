using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Defines the Home Load Monitor.
/// </summary>
public interface IHomeLoadMonitor : IGraphSerializable
{
    /// <summary>
    /// Gets the Current in Amps, RMS
    /// </summary>
    [JsonPropertyName("current")]
    double Current { get; }

    /// <summary>
    /// Gets the Power in W
    /// </summary>
    double Power { get; }

    /// <summary>
    /// Gets the Voltage in Volts, RMS
    /// </summary>
    [JsonPropertyName("voltage")]
    double Voltage { get; }
}
