/*
 * Request to start a transaction: an optional EVSE id, an IIdTokenType, a RemoteStartId and the
 * ITriggerSource behind it.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

public interface ISelmelixStartTransactionRequest : IGraphSerializable
{
    /// <summary>
    /// Nullable, and mapped to the JSON key "evseId".
    /// </summary>
    [JsonPropertyName("evseId")]
    long? EvseId { get; }

    IIdTokenType IdToken { get; }

    long RemoteStartId { get; }

    ITriggerSource TriggerSource { get; }
}
