/*
 * Answer to IChangeAvailabilityRequest, carrying a ChangeAvailabilityStatus under the JSON key
 * "status".
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IChangeAvailabilityResponse : IGraphSerializable
{
    [JsonPropertyName("status")]
    ChangeAvailabilityStatus Status { get; }
}
