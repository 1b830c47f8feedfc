/*
 * JSON extension readers for TimeSeriesRequest. The element-only reader runs the internal JSON
 * constructor, and the named-property and array variants pass that reader as the factory to the
 * generic GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;




namespace Torrinix.Actors.Requests;

public static class TimeSeriesRequestJsonSerializer
{
    /// <summary>
    /// The result is always a new, non-null request; nullable return types appear only on the
    /// overloads that go through the helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequest GetTimeSeriesRequest(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequest? GetTimeSeriesRequest(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetTimeSeriesRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesRequest? TryGetTimeSeriesRequest(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetTimeSeriesRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesRequest>? GetTimeSeriesRequestArray(this JsonElement element) =>
        element.GetObjectArray(GetTimeSeriesRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesRequest>? GetTimeSeriesRequestArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetTimeSeriesRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesRequest>? TryGetTimeSeriesRequestArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetTimeSeriesRequest);
}
