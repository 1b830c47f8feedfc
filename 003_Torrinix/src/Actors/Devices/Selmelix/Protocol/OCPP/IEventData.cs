/*
 * One reported event: its component and variable, the actual value, the cause and TechCode, the
 * trigger kind, a timestamp and a Cleared flag.
 */
using System;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IEventData : IGraphSerializable
{
    string ActualValue { get; }
    string Cause { get; }
    bool Cleared { get; }
    IComponent Component { get; }
    long EventId { get; }
    string TechCode { get; }
    DateTimeOffset Timestamp { get; }
    EventTrigger Trigger { get; }
    IVariable Variable { get; }
}
