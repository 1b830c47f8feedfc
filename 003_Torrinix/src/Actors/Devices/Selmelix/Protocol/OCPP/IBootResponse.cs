/*
 * Reply to a boot: current time, a long Interval and a RegistrationStatus.
 */
using System;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IBootResponse : IGraphSerializable
{
    DateTimeOffset CurrentTime { get; }
    long Interval { get; }
    RegistrationStatus Status { get; }
}
