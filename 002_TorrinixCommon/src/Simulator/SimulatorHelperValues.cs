/*
 * Produces simulated electrical and environmental readings: most methods draw a random double
 * between fixed bounds from RandomNumberHelper, some return fixed rates or hour counts, and the
 * rest derive current, power and energy from their inputs. The power methods each draw their own
 * current and voltage, so a power value does not match current and voltage read through separate
 * calls. The current calculations round through SelmelixTelemetryHelper.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Common.Helpers;

namespace Torrinix.Common.Simulator;

public static class SimulatorHelperValues
{
    public static double AcCurrent()
    {
        return RandomNumberHelper.GetRandomDouble(19, 38, 2);
    }

    public static double AcFrequency()
    {
        return RandomNumberHelper.GetRandomDouble(59, 61, 2);
    }

    public static double AcOrDcCurrentImport()
    {
        return RandomNumberHelper.GetRandomDouble(19, 38, 2);
    }

    public static double AcOrDcCurrentOffered()
    {
        return RandomNumberHelper.GetRandomDouble(19, 38, 2);
    }

    /// <summary>
    /// Voltage and current are drawn anew on each call, so the product is independent of any
    /// earlier AcVoltage or AcCurrent result.
    /// </summary>
    public static double AcPower()
    {
        return AcVoltage() * AcCurrent();
    }

    public static double AcVoltage()
    {
        return RandomNumberHelper.GetRandomDouble(238, 242, 2);
    }

    public static double AtsCurrent()
    {
        return RandomNumberHelper.GetRandomDouble(150, 170, 2);
    }

    public static double AtsVoltage()
    {
        return RandomNumberHelper.GetRandomDouble(208, 254, 2);
    }

    public static double Co2InKiloGramsRate()
    {
        return 0.42;
    }

    public static double Current(double power, double voltage)
    {
        // The guard tests the rounded voltage, so a voltage that rounds to zero returns 0 instead
        // of a huge or infinite quotient. For example, power 7200 and voltage 240 give 30.
        return SelmelixTelemetryHelper.Round(voltage, 2) == 0 ? 0 : SelmelixTelemetryHelper.Round(power / voltage, 2);
    }

    public static double CurrentByPhase(double power, double? voltage, double numberOfPhases = 2)
    {
        // A null voltage is treated as zero, which yields 0. With the default of two phases, 7200
        // and 240 give 30 / 2 = 15.
        return SelmelixTelemetryHelper.Round(Current(power, voltage ?? 0) / numberOfPhases, 2);
    }

    public static double DcCurrent()
    {
        return RandomNumberHelper.GetRandomDouble(19, 38, 2);
    }

    public static double DcCurrent(double power, double voltage)
    {
        return Current(power, voltage);
    }

    public static double DcPower()
    {
        // A random state of charge from 0 to 100 sets the base voltage that DcVoltage draws
        // around.
        var soc = RandomNumberHelper.GetRandomDecimal(0, 100, 2);
        return DcCurrent() * DcVoltage(soc);
    }

    public static double DcVoltage(decimal soc)
    {
        // The state of charge is clamped to 0..100 and scaled to 0..1, so the base runs from 250
        // to 500; a charge of 50 gives 375.
        var range = Math.Max(0, Math.Min(100, soc)) / 100;
        return (double)RandomNumberHelper.GetRandomPercentage(250 + range * 250, 1, 2);
    }

    public static double Energy(double power, long seconds)
    {
        // Converts seconds to hours before multiplying; the 3600.0 literal avoids integer
        // division, so 7200 over 1800 s gives 3600 rather than 0.
        return power * (seconds / 3600.0);
    }

    public static double EnergySavingRate()
    {
        return 0.2911;
    }

    public static double EssCurrent()
    {
        return RandomNumberHelper.GetRandomDouble(19, 38, 2);
    }

    public static double EssCurrentDischarge()
    {
        return RandomNumberHelper.GetRandomDouble(19, 32, 2);
    }

    public static double EssPower()
    {
        return EssCurrent() * EssVoltage();
    }

    public static double EssPowerDischarge()
    {
        return EssCurrentDischarge() * EssVoltageDischarge();
    }

    public static double EssSoc()
    {
        return RandomNumberHelper.GetRandomDouble(49, 51, 2);
    }

    public static double EssSocDischarge()
    {
        // Negated, so the simulated charge during discharge is always at or below zero.
        return RandomNumberHelper.GetRandomDouble(49, 51, 2) * -1;
    }

    public static double EssTemperature()
    {
        return RandomNumberHelper.GetRandomDouble(20, 30, 2);
    }

    public static double EssVoltage()
    {
        return RandomNumberHelper.GetRandomDouble(395, 410, 2);
    }

    public static double EssVoltageDischarge()
    {
        return RandomNumberHelper.GetRandomDouble(208, 254, 2);
    }

    public static double HemCurrent()
    {
        return RandomNumberHelper.GetRandomDouble(195, 205, 2);
    }

    public static double HemPower()
    {
        return HemCurrent() * HomeVoltage();
    }

    public static double HemTemperature()
    {
        return RandomNumberHelper.GetRandomDouble(20, 30, 2);
    }

    public static double HemVoltage()
    {
        return HomeVoltage();
    }

    public static double HomeCurrent()
    {
        return RandomNumberHelper.GetRandomDouble(3, 5, 2);
    }

    public static double HomeVoltage()
    {
        return RandomNumberHelper.GetRandomDouble(238, 242, 2);
    }

    public static int HoursCharging()
    {
        return 18;
    }

    public static int HoursDischarging()
    {
        return 6;
    }

    public static int HoursSunLightPerDay()
    {
        // Convert.ToInt32 rounds half to even, so 4.5 becomes 4 and 5.5 becomes 6.
        return Convert.ToInt32(RandomNumberHelper.GetRandomDouble(4, 6, 2));
    }

    public static double Power(double current, double voltage)
    {
        return current * voltage;
    }

    public static (double activePower, double reactivePower) PvActiveReactivePower(double power)
    {
        // Active power is taken as 88% of the input, and reactive power is the remaining leg of
        // the power triangle. For example, 1000 gives 880 and sqrt(1000² − 880²) ≈ 474.97.
        var activePower = power * 0.88;
        var reactivePower = Math.Sqrt(Math.Pow(power, 2) - Math.Pow(activePower, 2));
        return (activePower, reactivePower);
    }

    public static double PvCurrent()
    {
        return RandomNumberHelper.GetRandomDouble(19, 36, 2);
    }

    public static double PvPower()
    {
        return PvCurrent() * PvVoltage();
    }

    public static double PvSoc()
    {
        return RandomNumberHelper.GetRandomDouble(49, 51, 2);
    }

    public static double PvVoltage()
    {
        return RandomNumberHelper.GetRandomDouble(395, 405, 2);
    }

    public static string ReturnThreeStateString(int? valueOrNullOrZero, string value)
    {
        // Null or 0 returns the given value, 1 returns an empty string, and any other number
        // returns "0".
        return valueOrNullOrZero switch { null or 0 => value, 1 => string.Empty, _ => "0"};
    }

    public static double? ReturnThreeStateValue(int? valueOrNullOrZero, double value)
    {
        // Same mapping as the string form: null or 0 gives the value, 1 gives null, and any other
        // number gives 0.
        return valueOrNullOrZero switch { null or 0 => value, 1 => null, _ => 0};
    }

    public static double TemperatureIn()
    {
        return RandomNumberHelper.GetRandomDouble(8, 40, 2);
    }

    public static double TemperatureOut()
    {
        return RandomNumberHelper.GetRandomDouble(30, 40, 2);
    }
}
