using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a weather station to a device.
/// </summary>
[AddTypeDiscriminator]
public interface IWeatherStation : IEdgeIn
{
}
