using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.Transformer;

/// <summary>
/// Defines the definition of a transformer.
/// </summary>
public interface ITransformerDefinition : IEdgeDeviceDefinition
{
    /// <summary>
    /// Gets the component configuration.
    /// </summary>
    IComponentConfiguration? Configuration { get; }
}
