using System.Security.Cryptography;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Common.Helpers;

/// <summary>
/// This helper class provides methods to generate random numbers
/// </summary>
public static class RandomNumberHelper
{
    /// <summary>
    /// Returns a random decimal between the given bounds.
    /// </summary>
    /// <param name="minValue">The lower bound.</param>
    /// <param name="maxValue">The upper bound.</param>
    /// <param name="digits">The amount of digits in the returned number.</param>
    /// <returns>A random value between the bounds.</returns>
    public static decimal GetRandomDecimal(decimal minValue, decimal maxValue, int digits = 2)
    {
        return (decimal)GetRandomDouble((double)minValue, (double)maxValue, digits);
    }

    /// <summary>
    /// Returns a random double between the given bounds.
    /// </summary>
    /// <param name="lowerBound">The lower bound.</param>
    /// <param name="upperBound">The upper bound.</param>
    /// <param name="digits">The amount of digits in the returned number.</param>
    /// <returns>A random value between the bounds.</returns>
    public static double GetRandomDouble(double lowerBound, double upperBound, int digits = 2)
    {
        // Draws an integer 1..9, so the fraction 1/n takes only nine values between about 0.11 and
        // 1. Results are never uniform, favour the lower bound, and reach the upper bound only
        // when n is 1.
        var randomNumber = RandomNumberGenerator.GetInt32(1, 10);

        return SelmelixTelemetryHelper.Round((1.0 / randomNumber) * (upperBound - lowerBound) + lowerBound, digits);
    }

    public static decimal GetRandomPercentage(decimal value, decimal percentage, int digits = 2)
    {
        // Percentage is clamped to 0..100, so 150 behaves as 100 and -10 as 0.
        decimal remainderPercentage = Math.Max(decimal.Zero, Math.Min(100, percentage));
        // Example: value 200, percentage 10 gives bounds 180..220.
        decimal randomness = value * (remainderPercentage / 100);
        decimal lowerBound = value - randomness;
        decimal upperBound = value + randomness;

        return GetRandomDecimal(lowerBound, upperBound, digits);
    }

    public static decimal GetRelativeRandomValue(
        this decimal number,
        decimal randomnessValue,
        decimal? minValue = null,
        decimal? maxValue = null,
        int decimalPoints = 2)
    {
        // Minimum is the number minus the randomness value, but it can be configured
        decimal lowerBound = number - Math.Abs(randomnessValue);
        // minValue only raises the lower bound; it never lowers it.
        lowerBound = Math.Max(lowerBound, minValue ?? lowerBound);
        
        // Maximum is the number plus the value, but it can be configured
        decimal upperBound = number + randomnessValue;
        upperBound = Math.Min(upperBound, maxValue ?? upperBound);
        
        return GetRandomDecimal(lowerBound, upperBound, decimalPoints);
    }
    
    public static int GetRelativeRandomValue(
        this int number,
        int randomnessValue,
        int? minValue = null,
        int? maxValue = null)
    {
        // Minimum is the number minus the randomness value, but it can be configured
        var lowerBound = number - Math.Abs(randomnessValue);
        lowerBound = Math.Max(lowerBound, minValue ?? lowerBound);
        
        // Maximum is the number plus the value, but it can be configured
        var upperBound = number + randomnessValue;
        upperBound = Math.Min(upperBound, maxValue ?? upperBound);
        
        // The cast truncates toward zero, so fractional results are cut, not rounded.
        return (int)GetRandomDouble(lowerBound, upperBound, 2);
    }
}
