/*
 * Production data point extended with an optional NetZero value.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IEnergyNetZeroDataPoint : IEnergyProductionDataPoint
{
    double? NetZero { get; }
}
