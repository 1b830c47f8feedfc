/*
 * Extension readers that produce SelmelixSolarForecastResultResponse objects from a JsonElement:
 * one from the element itself, one from a named property, and list forms of both. The property and
 * list forms go through GetObject, TryGetObject, GetObjectArray and TryGetObjectArray. Each
 * receives a static lambda, so the factory captures no state from the calling method.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension readers that build SelmelixSolarForecastResultResponse from JSON, all through its
/// internal JsonElement constructor.
/// </summary>
public static class SelmelixSolarForecastResultResponseJsonSerializer
{
    /// <summary>
    /// Use this when the element already is the response object, not its parent; no property name
    /// is looked up.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultResponse GetSelmelixSolarForecastResultResponse(this JsonElement element)
        => new SelmelixSolarForecastResultResponse(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultResponse GetSelmelixSolarForecastResultResponse(this JsonElement element, string propertyName)
        => element.GetObject<SelmelixSolarForecastResultResponse>(propertyName, static el => new SelmelixSolarForecastResultResponse(el));

    /// <summary>
    /// The result can be null, so callers must check it before reading Status.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultResponse? TryGetSelmelixSolarForecastResultResponse(
        this JsonElement element,
        string propertyName)
            => element.TryGetObject<SelmelixSolarForecastResultResponse>(propertyName, static el => new SelmelixSolarForecastResultResponse(el));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultResponse> GetSelmelixSolarForecastResultResponseArray(this JsonElement element)
        => element.GetObjectArray<SelmelixSolarForecastResultResponse>(static el => new SelmelixSolarForecastResultResponse(el));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultResponse> GetSelmelixSolarForecastResultResponseArray(
        this JsonElement element,
        string propertyName)
            => element.GetObjectArray<SelmelixSolarForecastResultResponse>(propertyName, static el => new SelmelixSolarForecastResultResponse(el));

    /// <summary>
    /// Nullable form of the property array reader; check for null before iterating.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultResponse>? TryGetSelmelixSolarForecastResultResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<SelmelixSolarForecastResultResponse>(propertyName, static el => new SelmelixSolarForecastResultResponse(el));
}
