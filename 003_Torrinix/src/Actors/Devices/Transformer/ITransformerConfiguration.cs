/*
 * Configuration contract for a transformer component with two nullable flags under the keys
 * ac1_installed and ac2_installed. Null leaves a flag unset, which is distinct from false.
 */
namespace Torrinix.Actors.Devices.Transformer;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

[ConfigurableComponentType(type: ConfigurableComponentType.Transformer)]
public partial interface ITransformerConfiguration : IComponentConfiguration
{
    [JsonPropertyName("ac1_installed")]
    bool? IsAC1Installed { get; }

    [JsonPropertyName("ac2_installed")]
    bool? IsAC2Installed { get; }
}
