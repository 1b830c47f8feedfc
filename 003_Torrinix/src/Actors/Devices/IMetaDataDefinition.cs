/*
 * Device metadata with an installed flag, brand and model, each bound to an explicit lower-case
 * JSON key.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices
{
    [GenerateInterface]
    public partial interface IMetaDataDefinition : IGraphSerializable
    {
        [JsonPropertyName("installed")]
        bool IsInstalled { get; }

        [JsonPropertyName("brand")]
        string Brand { get; }

        [JsonPropertyName("model")]
        string Model { get; }
    }
}
