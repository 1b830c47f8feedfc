/*
 * Exposes typed JsonElement readers for the DataPointQuality enum by binding the generic enum
 * helpers from Torrinix.Text.Json to that one type. Each method is a single forwarding call.
 * Parsing, handling of a missing property and error behaviour all come from GetEnum, TryGetEnum,
 * GetEnumArray and TryGetEnumArray.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Common.TimeSeries;

public static class DataPointQualityJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPointQuality GetDataPointQuality(this JsonElement element)
    {
        return element.GetEnum<DataPointQuality>();
    }
    		
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPointQuality GetDataPointQuality(this JsonElement element, string propertyName)
    {
        return element.GetEnum<DataPointQuality>(propertyName);
    }
    		
    /// <summary>
    /// The return type is DataPointQuality?, so the helper's result may be null, whereas the Get
    /// forms above always return a plain value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPointQuality? TryGetDataPointQuality(this JsonElement element, string propertyName)
    {
        return element.TryGetEnum<DataPointQuality>(propertyName);
    }
    
    /// <summary>
    /// The trailing ! only silences the compiler's nullable warning. Whatever the helper returns,
    /// including null, reaches the caller unchanged; the same holds for the two array readers
    /// below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPointQuality> GetDataPointQualityArray(this JsonElement element)
    {
        return element.GetEnumArray<DataPointQuality>()!;
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPointQuality> GetDataPointQualityArray(this JsonElement element, string propertyName)
    {
        return element.GetEnumArray<DataPointQuality>(propertyName)!;
    } 	
    		
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPointQuality> TryGetDataPointQualityArray(this JsonElement element, string propertyName)
    {
        return element.TryGetEnumArray<DataPointQuality>(propertyName)!;
    }
}
