using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// Interface for a configurable-enabled component.
/// </summary>
public interface IConfigurableComponent : IGraphSerializable
{
    /// <summary>
    /// Gets the component configuration.
    /// </summary>
    IComponentConfiguration Configuration { get; }
}
