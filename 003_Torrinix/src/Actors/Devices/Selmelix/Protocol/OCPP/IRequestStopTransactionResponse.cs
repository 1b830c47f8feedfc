/*
 * Stop reply carrying only a RequestStartStopStatus, the same type the start reply uses.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IRequestStopTransactionResponse : IGraphSerializable
{
    RequestStartStopStatus Status { get; }
}
