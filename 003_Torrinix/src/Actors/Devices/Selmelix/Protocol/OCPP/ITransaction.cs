/*
 * Transaction snapshot: a string Id plus an optional charging state, RemoteStartId, stop reason
 * and TimeSpentCharging.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface ITransaction : IGraphSerializable
{
    EvChargingState? ChargingState { get; }
    string Id { get; }
    long? RemoteStartId { get; }
    StoppedReason? StoppedReason { get; }
    long? TimeSpentCharging { get; }
}
