/*
 * Defines relay Closed or Open state; Closed is value zero, and ITempo also uses OperationState
 * for its comms field.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

[JsonStringEnum(JsonStringEnumFormat.PascalCase)]
public enum OperationState
{
    Closed, 
    Open
}

public interface IRelay : IGraphSerializable
{
    string Id { get; }

    [JsonPropertyName("state")]
    OperationState? OperationState { get; }
}
