/*
 * Extension methods that read EvAvailabilityForecastResultResponseStatus values from
 * System.Text.Json elements. Each one forwards to a generic string-enum helper with this enum as
 * its type argument. Overloads without a property name work on the element passed in, and the
 * others pass the name on. The Try forms return a nullable value or a list, where the Get forms
 * return the helper's plain result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class EvAvailabilityForecastResultResponseStatusJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static EvAvailabilityForecastResultResponseStatus GetEvAvailabilityForecastResultResponseStatus(
        this JsonElement element)
    {
        return element.GetStringEnum<EvAvailabilityForecastResultResponseStatus>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static EvAvailabilityForecastResultResponseStatus GetEvAvailabilityForecastResultResponseStatus(
        this JsonElement element, string propertyName)
    {
        return element.GetStringEnum<EvAvailabilityForecastResultResponseStatus>(propertyName);
    }

    /// <summary>
    /// The nullable result keeps null apart from Success, which is this enum's zero value and so
    /// what a non-nullable default would look like.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static EvAvailabilityForecastResultResponseStatus? TryGetEvAvailabilityForecastResultResponseStatus(
        this JsonElement element, 
        string propertyName)
    {
        return element.TryGetStringEnum<EvAvailabilityForecastResultResponseStatus>(propertyName);
    }
  
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<EvAvailabilityForecastResultResponseStatus> GetEvAvailabilityForecastResultResponseStatusArray(
        this JsonElement element)
    {
        return element.GetStringEnumArray<EvAvailabilityForecastResultResponseStatus>(); 
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<EvAvailabilityForecastResultResponseStatus> GetEvAvailabilityForecastResultResponseStatusArray(
        this JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<EvAvailabilityForecastResultResponseStatus>(propertyName);
    }

    /// <summary>
    /// Unlike the single-value Try form, this method's return type carries no nullable annotation.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<EvAvailabilityForecastResultResponseStatus> TryGetEvAvailabilityForecastResultResponseStatusArray(
        this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<EvAvailabilityForecastResultResponseStatus>(propertyName);
    }
}
