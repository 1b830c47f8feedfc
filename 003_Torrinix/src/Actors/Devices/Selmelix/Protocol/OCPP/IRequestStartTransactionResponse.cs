/*
 * Start reply: a RequestStartStopStatus and a TransactionId string.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IRequestStartTransactionResponse : IGraphSerializable
{
    RequestStartStopStatus Status { get; }
    string TransactionId { get; }
}
