/*
 * Asks to set an EVSE Operative or Inoperative; both properties carry explicit camelCase JSON
 * keys.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IChangeAvailabilityRequest : IGraphSerializable
{
    [JsonPropertyName("evseId")]
    int EvseId { get; }

    [JsonPropertyName("operationalStatus")]
    OperationalStatus OperationalStatus { get; }
}
