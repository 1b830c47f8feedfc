/*
 * Reply to a log status notification, carrying only a Name.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface ILogStatusNotificationResponse : IGraphSerializable
{
    string Name { get; }
}
