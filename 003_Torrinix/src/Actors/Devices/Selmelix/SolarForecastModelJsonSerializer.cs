/*
 * Adds JsonElement extension methods that build SolarForecastModel objects from an element or a
 * named property, either singly or as lists. The overload that takes only an element calls the
 * model's internal JSON constructor. Every other overload passes that overload to a generic object
 * helper as the per-item reader.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SolarForecastModelJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastModel GetSolarForecastModel(this JsonElement element)
        => new (element);

    /// <summary>
    /// The method group here is the single-argument overload above, which the helper applies to the
    /// property's value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastModel GetSolarForecastModel(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSolarForecastModel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastModel? TryGetSolarForecastModel(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSolarForecastModel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastModel> GetSolarForecastModelArray(this JsonElement element)
        => element.GetObjectArray(GetSolarForecastModel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastModel> GetSolarForecastModelArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSolarForecastModel);

    /// <summary>
    /// Unlike TryGetSolarForecastModel, this returns a non-nullable list type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastModel> TryGetSolarForecastModelArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSolarForecastModel);
}
