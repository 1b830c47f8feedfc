using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Weather.WeatherStation.Edges;

/// <summary>
/// An out edge from a weather station to a Selmelix device.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixDevice : IEdgeOut
{
}
