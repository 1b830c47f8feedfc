/*
 * Graph-serializable request that identifies a configuration by its Name.
 */
using Torrinix.Graph;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Devices.Requests;

public interface IConfigurationRequest : IGraphSerializable
{
    string Name { get; }
}
