/*
 * Reports a FirmwareStatus for the request identified by RequestId.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IFirmwareStatusNotificationRequest : IGraphSerializable
{
    long RequestId { get; }
    FirmwareStatus Status { get; }
}
