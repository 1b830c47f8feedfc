/*
 * Response carrying an IControlStatus under "data"; unlike the two request types, it has no
 * DataTransferType tag.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IControlStatusResponse : IDataTransferResponse
{
    [JsonPropertyName("data")]
    IControlStatus ControlStatus { get; }
}
