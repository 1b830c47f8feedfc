/*
 * Request to show an IMessageInfo, mapped to the JSON key "message".
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface ISetDisplayMessageRequest : IGraphSerializable
{
    [JsonPropertyName("message")]
    IMessageInfo MessageInfo { get; }
}
