using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// Represents configuration data for a specific component type.
/// </summary>
[GenerateClass(IsAbstract = true, DiscriminatorField = nameof(Type), DiscriminatorAttribute = typeof(ConfigurableComponentTypeAttribute))]
public interface IComponentConfiguration : IConfiguration
{
    /// <summary>
    /// Gets the component type.
    /// </summary>
    ConfigurableComponentType Type { get; }
}
