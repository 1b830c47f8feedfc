/*
 * Data transfer request tagged "ControlStatus" that carries an IControlStatus, mapped to the JSON
 * key "data" like the payload of IControlRequest.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    [DataTransferType("ControlStatus")]
    public interface IControlStatusRequest : IDataTransferRequest
    {
        [JsonPropertyName("data")]
        IControlStatus ControlStatus { get; }
    }
}
