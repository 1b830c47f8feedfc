/*
 * Exposes typed JsonElement readers for the TimeSeriesInterval enum by binding the generic enum
 * helpers from Torrinix.Text.Json to that one type. Each method is a single forwarding call.
 * Parsing, handling of a missing property and error behaviour all come from GetEnum, TryGetEnum,
 * GetEnumArray and TryGetEnumArray.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Common.TimeSeries;

public static class TimeSeriesIntervalJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesInterval GetTimeSeriesInterval(this JsonElement element)
    {
        return element.GetEnum<TimeSeriesInterval>();
    }
    		
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesInterval GetTimeSeriesInterval(this JsonElement element, string propertyName)
    {
        return element.GetEnum<TimeSeriesInterval>(propertyName);
    }
    		
    /// <summary>
    /// The return type is TimeSeriesInterval?, so the helper's result may be null, whereas the Get
    /// forms above always return a plain value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesInterval? TryGetTimeSeriesInterval(this JsonElement element, string propertyName)
    {
        return element.TryGetEnum<TimeSeriesInterval>(propertyName);
    }
    
    /// <summary>
    /// The trailing ! only silences the compiler's nullable warning. Whatever the helper returns,
    /// including null, reaches the caller unchanged; the same holds for the two array readers
    /// below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesInterval> GetTimeSeriesIntervalArray(this JsonElement element)
    {
        return element.GetEnumArray<TimeSeriesInterval>()!;
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesInterval> GetTimeSeriesIntervalArray(this JsonElement element, string propertyName)
    {
        return element.GetEnumArray<TimeSeriesInterval>(propertyName)!;
    } 	
    		
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesInterval> TryGetTimeSeriesIntervalArray(this JsonElement element, string propertyName)
    {
        return element.TryGetEnumArray<TimeSeriesInterval>(propertyName)!;
    }
}
