using System;
using System.Collections.Generic;
using System.Linq;
using Torrinix.Actors.Devices.Selmelix.Components;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class SelmelixTelemetryHelper
    {
        /// <summary>
        /// Calculate Net Zero from energy values
        /// </summary>
        public static double CalculateNetZero(double essIn, double essOut, double evAcOut, double evDcIn, double evDcOut, double gridIn, double homeOut, double pvIn)
        {
            double netZero = 0;
            double inValue = essIn + evDcIn + pvIn;
            double outValue = essOut + evAcOut + evDcOut + homeOut;
            double net = outValue - inValue;
            // This guard prevents division by zero. With no outgoing energy the percentage is 0
            // whatever the inputs are.
            if (outValue == 0)
                return 0;
            // Worked example: inputs 6 and outputs 8 give net 2, so (1 - 2/8) * 100 = 75. When
            // inputs exceed outputs, net is negative and the raw figure goes above 100.
            netZero = ((1 - (net / outValue)) * 100).Round();
            // The result is clamped to the range 0 to 100, so a surplus of input reports 100
            // rather than a larger value.
            return Math.Max(0, Math.Min(100, netZero));
        }


        /// <summary>
        /// Determines whether the specified current value is approximately equal to the comparison value within a given tolerance.
        /// </summary>
        /// <remarks>This method is useful for comparing floating-point values where precision differences
        /// may occur due to rounding. The <paramref name="tolerance"/> parameter defines the number of decimal places to
        /// round both values before comparison, allowing for approximate equality checks.</remarks>
        /// <param name="currentValue">The first floating-point value to compare. Can be null.</param>
        /// <param name="valueToCompare">The second floating-point value to compare. Can be null.</param>
        /// <param name="tolerance">The number of decimal places to consider when comparing the values. Defaults to 2.</param>
        /// <returns><see langword="true"/> if both values are null or if the absolute difference between them is less than or
        /// equal to 10 raised to the power of the negative tolerance; otherwise, <see langword="false"/>.</returns>
        public static bool CompareTo(this double? currentValue, double? valueToCompare, int tolerance = 2)
        {
            // Two nulls count as equal. When exactly one value is null, the next expression
            // returns false without comparing.
            if (currentValue == null && valueToCompare == null) return true;
            return
                currentValue != null && valueToCompare != null && currentValue.Value.CompareTo(valueToCompare.Value, tolerance);
        }

        /// <summary>
        /// Compares the current double value with another double value to determine if they are approximately equal within a 
        /// specified tolerance.
        /// </summary>
        /// <param name="currentValue">The first value to compare.</param>
        /// <param name="valueToCompare">The second value to compare against the first value.</param>
        /// <param name="tolerance">The number of decimal places to round both values to before comparing. Default is 2.</param>
        /// <returns><see langword="true"/> if the rounded values are equal within the specified tolerance; otherwise, <see
        /// langword="false"/>.</returns>
        public static bool CompareTo(this double currentValue, double valueToCompare, int tolerance = 2)
        {
            // pow is one unit in the last kept decimal place, so a tolerance of 2 gives 0.01.
            var pow = Math.Pow(10, tolerance * -1);
            var currentValueRounded = Math.Round(currentValue, tolerance);
            var valueToCompareRounded = Math.Round(valueToCompare, tolerance);
            // Both values are rounded first and may then differ by up to pow. With tolerance 2,
            // 1.004 rounds to 1.00 and 1.014 rounds to 1.01, and these count as equal.
            return currentValueRounded >= (valueToCompareRounded - pow) && currentValueRounded <= (valueToCompareRounded + pow);
        }

        public static EnergyReadingsType GetEssInInterval(IReadOnlyList<IEnergyStorageSystem> values, double intervalInMin)
        {
            // A null or empty list yields both values as null rather than zero, so callers can
            // tell "no readings" apart from "no energy".
            if (values == null || !values.Any()) return new EnergyReadingsType(null, null);

            // Each reading is weighted by its share of the interval in hours. For example, 15
            // minutes with 3 readings gives 0.25 / 3 hours each, so the summed power times this
            // value is average power times hours. An empty list never reaches this line, so Count
            // is never zero here.
            var timeInterval = (intervalInMin / 60) / values.Count();

            // Readings whose state is neither Discharging nor Charging add to neither total.
            var discharge = values
                .Where(b => b.ChargingState == ChargingState.Discharging)
                .Sum(x => x.Power) * timeInterval;

            var charge = values
                .Where(b => b.ChargingState == ChargingState.Charging)
                .Sum(x => x.Power) * timeInterval;

            return new EnergyReadingsType(discharge.Round(), charge.Round());
        }

        public static EnergyReadingsType GetEvAcInInterval(IReadOnlyList<IElectricVehicleState> values, double intervalInMin)
        {
            if (values == null || !values.Any()) return new EnergyReadingsType(null, null);

            var timeInterval = (intervalInMin / 60) / values.Count();

            var discharge = values
                .Where(ev => ev.Type == EvType.AC)
                .Sum(x => x.Power) * timeInterval;
            // Only the second slot is filled. Every AC reading is counted, whatever its charging
            // state.
            return new EnergyReadingsType(null, discharge.Round());
        }

        public static EnergyReadingsType GetEvDcInInterval(IReadOnlyList<IElectricVehicleState> values, double intervalInMin)
        {
            if (values == null || !values.Any()) return new EnergyReadingsType(null, null);
            var timeInterval = (intervalInMin / 60) / values.Count();

            var discharge = values
                .Where(ev => ev.Type == EvType.DC && ev.ChargingState == ChargingState.Discharging)
                .Sum(x => x.Power) * timeInterval;
            var charge = values
                .Where(ev => ev.Type == EvType.DC && (ev.ChargingState == ChargingState.Charging || ev.ChargingState == ChargingState.Supercharging))
                .Sum(x => x.Power) * timeInterval;
            return new EnergyReadingsType(discharge.Round(), charge.Round());
        }

        public static EnergyReadingsType GetHemInInterval(IReadOnlyList<IHomeEnergyMonitor> values, double intervalInMin)
        {
            if (values == null || !values.Any())
                return new EnergyReadingsType(null, null);

            var timeInterval = (intervalInMin / 60) / values.Count();

            // The sign of Power decides the slot. Positive readings go to the first value, and
            // negative readings are negated so the second value stays non-negative. Zero readings
            // add to neither.
            var discharge = values
                .Where(v => v.Power > 0)
                .Sum(x => x.Power) * timeInterval;
            var charge = values
                .Where(v => v.Power < 0)
                .Sum(x => -x.Power) * timeInterval;
            return new EnergyReadingsType(discharge.Round(), charge.Round());
        }

        /// <summary>
        /// Calculates the departing energy in a given interval
        /// </summary>
        public static EnergyReadingsType GetHomeLoadInInterval(IReadOnlyList<IHomeLoadMonitor> values, double intervalInMin)
        {
            if (values == null || !values.Any()) return new EnergyReadingsType(null, null);

            var timeInterval = (intervalInMin / 60) / values.Count();

            // Every reading is summed with its sign unchanged, so negative readings reduce the
            // total.
            var discharge = values.Sum(x => x.Power) * timeInterval;

            return new EnergyReadingsType(null, discharge.Round());
        }

        public static EnergyReadingsType GetPucInInterval(IReadOnlyList<IPuc> values, double intervalInMin)
        {
            if (values == null || !values.Any()) return new EnergyReadingsType(null, null);

            var timeInterval = (intervalInMin / 60) / values.Count();

            // Power is derived as current times voltage. A missing current or voltage counts as 0,
            // so that reading contributes nothing.
            var discharge = values.Sum(x => x.AcCurrent.GetValueOrDefault() * x.AcVoltage.GetValueOrDefault()) * timeInterval;

            return new EnergyReadingsType(null, discharge.Round());
        }

        public static EnergyReadingsType GetPvInInterval(IReadOnlyList<IPhotoVoltaic> values, double intervalInMin)
        {
            if (values == null || !values.Any()) return new EnergyReadingsType(null, null);

            var timeInterval = (intervalInMin / 60) / values.Count();

            var charge = values.Sum(x => x.Power) * timeInterval;

            // PV energy fills only the first slot, the opposite of the load helpers above.
            return new EnergyReadingsType(charge.Round(), null);
        }

        /// <summary>
        /// Null passes through unchanged, and any other value is rounded to the given number of
        /// decimal places.
        /// </summary>
        public static double? Round(this double? value, int decimalPlaces = 2)
        {
            if (value != null)
                return Math.Round((double)value, decimalPlaces);
            return null;
        }

        public static double Round(this double value, int decimalPlaces = 2) => Math.Round(value, decimalPlaces);

        public static decimal Round(this decimal value, int decimalPlaces = 2) => Math.Round(value, decimalPlaces);
    }
}
