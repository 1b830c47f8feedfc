/*
 * Acknowledges a firmware status notification with a single Accepted flag.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IFirmwareStatusNotificationResponse : IGraphSerializable
{
    bool Accepted { get; }
}
