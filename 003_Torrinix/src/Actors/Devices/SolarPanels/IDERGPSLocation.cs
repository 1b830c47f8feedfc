/*
 * Holds a GPS position, with latitude and longitude kept as strings rather than numbers.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.Graph;
using System.Text.Json.Serialization;

public interface IDERGPSLocation : IGraphSerializable
{
    string Lat { get; }

    string Lon { get; }
}
