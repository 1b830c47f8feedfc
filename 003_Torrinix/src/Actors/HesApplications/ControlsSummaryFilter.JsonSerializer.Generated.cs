/*
 * Turns JSON into ControlsSummaryFilter values through extension methods on JsonElement. The
 * single-element overload calls the type's JsonElement constructor. Every property-name and array
 * overload hands that overload as a delegate to the shared Torrinix.Text.Json helpers, so each
 * parsing path ends in the same constructor.
 */
namespace Torrinix.Actors.HesApplications;

using Torrinix.Text.Json;

using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

public static class ControlsSummaryFilterJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlsSummaryFilter GetControlsSummaryFilter(this JsonElement element)
        => new(element);
    
    /// <summary>
    /// Reads the named property through GetObject, which gets the parameterless overload as its
    /// per-object parser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlsSummaryFilter GetControlsSummaryFilter(this JsonElement element, string propertyName)    
        => element.GetObject(propertyName, GetControlsSummaryFilter);

    /// <summary>
    /// Same lookup through TryGetObject; unlike the Get overload, the declared result is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlsSummaryFilter? TryGetControlsSummaryFilter(this JsonElement element, string propertyName)    
        => element.TryGetObject(propertyName, GetControlsSummaryFilter);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlsSummaryFilter> GetControlsSummaryFilterArray(this JsonElement element)    
        => element.GetObjectArray(GetControlsSummaryFilter);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlsSummaryFilter> GetControlsSummaryFilterArray(this JsonElement element, string propertyName)    
        => element.GetObjectArray(propertyName, GetControlsSummaryFilter);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlsSummaryFilter>? TryGetControlsSummaryFilterArray(this JsonElement element, string propertyName)    
        => element.TryGetObjectArray(propertyName, GetControlsSummaryFilter);
}
