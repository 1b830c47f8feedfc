/*
 * Extension methods that parse JSON into LoadForecastPoint values. Each one hands the
 * LoadForecastPoint(JsonElement) constructor, directly or through the element-level
 * GetLoadForecastPoint, to the generic object and array readers. Because the single, optional and
 * list forms all share that one factory, a change to how a point is parsed belongs in the
 * constructor alone.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class LoadForecastPointJsonSerializer
{
    /// <summary>
    /// Parses element itself as one point; the Try and array methods below pass this method as
    /// their per-item factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastPoint GetLoadForecastPoint(this JsonElement element) => new(element);

    /// <summary>
    /// Looks up the named property and builds the point from its value through a static lambda,
    /// which captures nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastPoint GetLoadForecastPoint(this JsonElement element, string propertyName) => element.GetObject(propertyName, static json => new LoadForecastPoint(json));

    /// <summary>
    /// Whether a missing or null property yields null is decided by TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastPoint? TryGetLoadForecastPoint(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetLoadForecastPoint);

    /// <summary>
    /// Each item of the array element is built with GetLoadForecastPoint, so an empty array gives
    /// an empty list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LoadForecastPoint> GetLoadForecastPointArray(this JsonElement element) => element.GetObjectArray(GetLoadForecastPoint);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LoadForecastPoint> GetLoadForecastPointArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetLoadForecastPoint);

    /// <summary>
    /// Optional list form: the null result for an absent property comes from TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LoadForecastPoint>? TryGetLoadForecastPointArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetLoadForecastPoint);
}
