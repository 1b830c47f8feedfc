/*
 * Single dated energy value, with a long Date and a non-nullable Energy.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IEnergyProductionPoint : IGraphSerializable
{
    long Date { get; }
    double Energy { get; }
}
