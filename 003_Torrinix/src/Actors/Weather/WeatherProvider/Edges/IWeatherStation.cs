using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Weather.WeatherProvider.Edges;

/// <summary>
/// An out edge from a weather provider to a weather station.
/// </summary>
[AddTypeDiscriminator]
public interface IWeatherStation : IEdgeOut
{
}
