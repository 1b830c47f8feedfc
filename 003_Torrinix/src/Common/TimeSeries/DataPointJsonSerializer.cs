/*
 * Extension methods that read DataPoint values from a JsonElement: from the element itself, from a
 * named property, or from an array. Each one hands GetDataPoint to a generic object helper as the
 * factory for each element, so every path ends in DataPoint's internal JSON constructor.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Common.TimeSeries;
public static class DataPointJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPoint GetDataPoint(this JsonElement element)
    {
        return new DataPoint(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPoint GetDataPoint(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetDataPoint);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPoint? TryGetDataPoint(this JsonElement element, string propertyName)
    {
        // Does the same lookup by name as GetDataPoint, but through TryGetObject, which is why the
        // result is nullable.
        return element.TryGetObject(propertyName, GetDataPoint);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPoint>? GetDataPointArray(this JsonElement element)
    {
        // The form without a name treats the element itself as the array.
        return element.GetObjectArray(GetDataPoint)!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPoint>? GetDataPointArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetDataPoint)!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPoint>? TryGetDataPointArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetDataPoint)!;
    }
}
