/*
 * Reports an UploadLogStatus for the request identified by RequestId.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface ILogStatusNotificationRequest : IGraphSerializable
{
    long RequestId { get; }
    UploadLogStatus Status { get; }
}
