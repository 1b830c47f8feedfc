/*
 * Data transfer request tagged "Control" that carries an IControl, mapped to the JSON key "data".
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    [DataTransferType("Control")]
    public partial interface IControlRequest : IDataTransferRequest
    {
        [JsonPropertyName("data")]
        IControl Control { get; }
    }
}
