/*
 * One schedule step: StartPeriod and a decimal Limit, with optional phase count and phase
 * selection.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IChargingSchedulePeriod : IGraphSerializable
{
    int StartPeriod { get; }
    decimal Limit { get; }
    int? NumberPhases { get; }
    int? PhaseToUse { get; }
}
