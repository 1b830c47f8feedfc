/*
 * Builds PowerForecastPoint objects from JSON: one element through its constructor, or an array
 * under a named property with that form as the per-item factory.
 */
using System.Runtime.CompilerServices;

namespace Torrinix.Providers.Models;

/// <summary>
/// JSON readers for <see cref="PowerForecastPoint"/>.
/// </summary>
public static class PowerForecastPointJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PowerForecastPoint GetPowerForecastPoint(this JsonElement element) => new PowerForecastPoint(element);

    /// <summary>
    /// static keeps the lambda from capturing anything.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PowerForecastPoint> GetPowerForecastPointArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => e.GetPowerForecastPoint());
}
