/*
 * Heartbeat reply giving the current time as a DateTimeOffset.
 */
using System;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IHeartbeatResponse : IGraphSerializable
{
    DateTimeOffset CurrentTime { get; }
}
