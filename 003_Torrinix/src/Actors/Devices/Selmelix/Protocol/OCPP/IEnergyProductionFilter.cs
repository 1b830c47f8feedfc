/*
 * Query range for energy data: DateTimeOffset bounds and an EnergyDataInterval, whereas result
 * points use long dates.
 */
using System;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IEnergyProductionFilter : IGraphSerializable
{
    DateTimeOffset FromDate { get; }
    DateTimeOffset ToDate { get; }
    EnergyDataInterval Interval { get; }
}
