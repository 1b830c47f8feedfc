using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Weather.WeatherStation.Edges;

/// <summary>
/// An in edge from a weather provider to a weather station.
/// </summary>
[AddTypeDiscriminator]
public interface IWeatherProvider : IEdgeIn
{
}
