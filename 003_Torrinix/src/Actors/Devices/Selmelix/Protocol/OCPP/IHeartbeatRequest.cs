/*
 * Heartbeat message carrying only a Name.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IHeartbeatRequest : IGraphSerializable
{
    string Name { get; }
}
