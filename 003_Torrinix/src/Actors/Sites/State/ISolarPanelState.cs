/*
 * Production snapshot of one solar panel. It holds energy totals per hour, month and year, plus
 * current energy, current power and the daily peak power, all as non-nullable doubles.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Sites.State;

public interface ISolarPanelState : IGraphSerializable
{
	double AnnualKilowattHourProduction { get; }

	double CurrentKilowattHourProduction { get; }

	double CurrentKilowattProduction { get; }

	double DailyKilowattPeakPowerProduction { get; }

	double HourlyKilowattHourProduction { get; }

	double MonthlyKilowattHourProduction { get; }

	Guid SolarPanelId { get; }
}
