/*
 * Schedule of rate limits: optional start time and Duration, a rate unit, an optional minimum
 * rate, and a list of IChargingSchedulePeriod entries.
 */
using System;
using System.Collections.Generic;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IChargingSchedule : IGraphSerializable
{
    DateTimeOffset? StartSchedule { get; }
    int? Duration { get; }
    ChargingRateUnit ChargingRateUnit { get; }
    decimal? MinChargingRate { get; }
    IReadOnlyList<IChargingSchedulePeriod> ChargingSchedulePeriod { get; }
}
