/*
 * Builds a synthetic series of power forecast points at five-minute steps for the ESS, AC and DC
 * EV, grid, home and PV channels. Each step derives a channel's power from that channel's value in
 * the previous point, or from a random seed on the first step. From the power it then derives a
 * charging state, the energy over 300 seconds, and the state of charge for the ESS and DC
 * channels. One sign window, shared by all channels and reset every two hours, keeps new values on
 * the same side of zero as the previous ones.
 */
using System.Collections.Immutable;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Common.Extensions;
using Torrinix.Common.Simulator;
using Torrinix.Providers.Models;

namespace Torrinix.Common.Helpers;

internal static class MockedPowerDataPointsHelper
{
    private static readonly int IntervalInMinutes = 5;

    public static IReadOnlyList<IPowerForecastPoint> MockPowerDataPoints(DateTimeOffset start, DateTimeOffset end, int mockMaxInKw = 5000, bool addRandomNoise = true)
    {
        // Rejects an end before start, or a span over 186 days (31 days times the default six
        // months).
        start.ValidateOrderAndPeriod(end);

        // Both ends snap up to a five-minute boundary: start 10:02 and end 10:14 become 10:05 and
        // 10:15.
        start = start.RoundUpToNearestInterval(TimeSpan.FromMinutes(IntervalInMinutes));
        end = end.RoundUpToNearestInterval(TimeSpan.FromMinutes(IntervalInMinutes));

        var maxValue = mockMaxInKw;
        // Without noise, values stay in 0..mockMaxInKw; with noise, the range is symmetric around
        // zero.
        var minValue = addRandomNoise
            ? -maxValue
            : 0;

        // Every GetDataPointValue call reads and resets this, so all six channels share the same
        // two-hour window.
        var lastSignedValueDateTime = start;
        var maxTwoHoursValue = 0;
        var minTwoHoursValue = 0;

        // Within two hours of the window start, the new value keeps the previous value's sign: a
        // negative previous value draws from [minValue, 0], any other from [0, maxValue]. Once two
        // hours pass, the full range is used and the window restarts at dateTime. GetRandomDouble
        // can return its upper bound, so a negative channel may land on exactly 0 and then switch
        // to the non-negative range.
        double GetDataPointValue(DateTimeOffset dateTime, double previousValue)
        {
            if (previousValue < 0 && dateTime - lastSignedValueDateTime < TimeSpan.FromHours(2))
            {
                minTwoHoursValue = minValue;
                maxTwoHoursValue = 0;
            }
            else if (previousValue >= 0 && dateTime - lastSignedValueDateTime < TimeSpan.FromHours(2))
            {
                minTwoHoursValue = 0;
                maxTwoHoursValue = maxValue;
            }
            else
            {
                minTwoHoursValue = minValue;
                maxTwoHoursValue = maxValue;
                lastSignedValueDateTime = dateTime;
            }

            return RandomNumberHelper.GetRandomDouble(minTwoHoursValue, maxTwoHoursValue);
        }

        List<IPowerForecastPoint> dataPoints = new();

        var tempDateTime = start;
        
        // Energy is always computed over a full 300-second step.
        var timeSeconds = IntervalInMinutes * 60; // 5 Minute

        // The first point falls at start plus five minutes and the last at end, so 10:05 to 10:15
        // yields 10:10 and 10:15; equal rounded ends yield an empty list.
        while (tempDateTime < end)
        {
            tempDateTime = tempDateTime.AddMinutes(IntervalInMinutes);

            if (tempDateTime >= end)
            {
                tempDateTime = end;
            }

            // On the first step there is no previous point, so a random seed in the channel's
            // range serves as the previous power.
            var essPowerValue = dataPoints.LastOrDefault()?.EssPower ?? 
                RandomNumberHelper.GetRandomDouble(minValue, maxValue);
            
            var essPower = GetDataPointValue(tempDateTime, essPowerValue);
            // The state compares this power with the previous point's power, not with zero.
            var essChargingState = GetChargingState(essPower, essPowerValue);
            var essEnergy = SelmelixTelemetryHelper.Round(SimulatorHelperValues.Energy(essPower, timeSeconds),2);
            
            var essSocValue = dataPoints.LastOrDefault()?.EssSoc ?? RandomNumberHelper.GetRandomDouble(0, 100);
            
            // The ESS uses a 16,000 Wh capacity and the DC channel below uses 60,000 Wh; the AC
            // channel has no state of charge.
            var essSoc = SelmelixTelemetryHelper.Round(EssSoc(essSocValue, essEnergy, essChargingState),2);
            
            var evAcPowerValue = dataPoints.LastOrDefault()?.EvAcPower ?? 
                                 RandomNumberHelper.GetRandomDouble(minValue, maxValue);
            
            var evAcPower = GetDataPointValue(tempDateTime, evAcPowerValue);
            var evAcChargingState = GetChargingState(evAcPower, evAcPowerValue);
            var evAcEnergy = SelmelixTelemetryHelper.Round(SimulatorHelperValues.Energy(evAcPower, timeSeconds),2);
            
            var evDcPowerValue = dataPoints.LastOrDefault()?.EvDcPower ?? 
                                 RandomNumberHelper.GetRandomDouble(minValue, maxValue);
            
            var evDcPower = GetDataPointValue(tempDateTime, evDcPowerValue);
            var evDcChargingState = GetChargingState(evDcPower, evDcPowerValue);
            var evDcEnergy = SelmelixTelemetryHelper.Round(SimulatorHelperValues.Energy(evDcPower, timeSeconds),2);
            
            var evDcSocValue = dataPoints.LastOrDefault()?.EvDcSoc ?? RandomNumberHelper.GetRandomDouble(0, 100);
            
            var evDcSoc = SelmelixTelemetryHelper.Round(DcSoc(evDcSocValue, evDcEnergy, evDcChargingState),2);
            
            // Grid, home and PV get only a power value, with no state, energy or state of charge.
            var gridPowerValue = dataPoints.LastOrDefault()?.GridPower ??  RandomNumberHelper.GetRandomDouble(minValue, maxValue);
            var gridPower = GetDataPointValue(tempDateTime, gridPowerValue);
            
            var homePowerValue = dataPoints.LastOrDefault()?.HomePower ??  RandomNumberHelper.GetRandomDouble(minValue, maxValue);
            var homePower = GetDataPointValue(tempDateTime, homePowerValue);
            
            var pvPowerValue = dataPoints.LastOrDefault()?.PvPower ??  RandomNumberHelper.GetRandomDouble(minValue, maxValue);
            var pvPower = GetDataPointValue(tempDateTime, pvPowerValue);
            
            dataPoints.Add(new PowerForecastPoint(
                tempDateTime.ToUnixTimeSeconds(),
                essChargingState,
                essEnergy,
                essPower,
                essSoc,
                evAcChargingState,
                evAcEnergy,
                evAcPower,
                evDcChargingState,
                evDcEnergy,
                evDcPower,
                evDcSoc,
                gridPower,
                homePower,
                pvPower
            ));
        }
        // Returned as an immutable list, so callers cannot add to the series.
        return dataPoints.ToImmutableList();
    }
    
    
    ///<summary>Returns the state of charge based on the energy and the charging state.
    /// <para>At the moment the battery size is hardcoded</para>
    /// </summary>
    private static double DcSoc(double initialSoc, double energy, ChargingState chargingState)
    {
        return Soc(initialSoc, energy, chargingState, 60_000);
    }
    
    ///<summary>Returns the state of charge based on the energy and the charging state.
    /// <para>At the moment the battery size is hardcoded</para>
    /// </summary>
    private static double EssSoc(double initialSoc, double energy, ChargingState chargingState)
    {
        return Soc(initialSoc, energy, chargingState, 16_000);
    }

    /// <summary>
    /// Both values are compared after SelmelixTelemetryHelper.Round with two digits, and a current
    /// value within 0.001 of zero is Connected whatever the previous one was. A rise to at most
    /// 7500 is Charging and above that Supercharging, which the default maximum of 5000 never
    /// reaches. A fall is Discharging and an equal value Connected. For example, 1200 then 3400 is
    /// Charging, and 3400 then 1200 is Discharging.
    /// </summary>
    private static ChargingState GetChargingState(double currentValue, double previousValue)
    {
        currentValue = SelmelixTelemetryHelper.Round(currentValue, 2);
        previousValue = SelmelixTelemetryHelper.Round(previousValue, 2);

        // current value is 0
        if (currentValue >= -0.001 && currentValue <= 0.001)
        {
            return ChargingState.Connected;
        }
        
        // if current remains the same as previous allow an error of 0.001 and consider the same value
        if ((currentValue - 0.001) >= previousValue && (currentValue + 0.001) <= previousValue)
        {
            return ChargingState.Connected;
        }

        // It is charging
        if (currentValue > previousValue)
        {
            if (currentValue <= 7500)
            {
                return ChargingState.Charging;
            }

            return ChargingState.Supercharging;
        }

        // It is discharging
        if (currentValue < previousValue)
        {
            return ChargingState.Discharging;
        }

        return ChargingState.Connected;
    }
    
    
    ///<summary>Returns the state of charge based on the energy, the charging state and the battery size.
    /// </summary>
    private static double Soc(double initialSoc, double energy, ChargingState chargingState, double batterySizeWh)
    {
        var socDifference = energy / batterySizeWh * 100;
        
        // States other than Charging and Discharging leave the state of charge unchanged.
        switch (chargingState)
        {
            case ChargingState.Charging:
            {
                var newSoc = initialSoc + socDifference;
            
                if (newSoc > 100)
                {
                    initialSoc = 100;
                    break;
                }

                initialSoc = newSoc;

                break;
            }
            case ChargingState.Discharging:
            {
                var newSoc = initialSoc - socDifference;
            
                if (newSoc < 0)
                {
                    initialSoc = 0;
                    break;
                }

                initialSoc = newSoc;
                
                break;
            }
        }

        return initialSoc;
    }
}
