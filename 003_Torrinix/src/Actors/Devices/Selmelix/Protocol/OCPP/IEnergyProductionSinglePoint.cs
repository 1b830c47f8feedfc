/*
 * One time span with a single nullable InValue and OutValue pair instead of one pair per
 * subsystem.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IEnergyProductionSinglePoint : IGraphSerializable
{
    long StartDate { get; }
    long EndDate { get; }
    double? InValue { get; }
    double? OutValue { get; }
}
