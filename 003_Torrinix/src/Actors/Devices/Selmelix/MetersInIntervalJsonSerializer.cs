/*
 * Extension methods that read MetersInInterval records from System.Text.Json elements. The
 * element-only GetMetersInInterval builds a record through the internal JSON constructor. The
 * other five methods pass it as the callback to generic object and array helpers, together with a
 * property name where one is given.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class MetersInIntervalJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static MetersInInterval GetMetersInInterval(
        this JsonElement element)
    {
        // Every other method here hands this method to a helper as the per-object reader, so
        // changes to JSON parsing belong in the constructor.
        return new MetersInInterval(element); 
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static MetersInInterval GetMetersInInterval(
        this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetMetersInInterval);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static MetersInInterval? TryGetMetersInInterval(
        this JsonElement element, string propertyName)
    {
        // Returns a nullable record, while the return type of TryGetMetersInIntervalArray carries
        // no nullable annotation.
        return element.TryGetObject(propertyName, GetMetersInInterval); 
    }
  
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<MetersInInterval> GetMetersInIntervalArray(
        this JsonElement element)
    {
        return element.GetObjectArray(GetMetersInInterval); 
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<MetersInInterval> GetMetersInIntervalArray(
        this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetMetersInInterval);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<MetersInInterval> TryGetMetersInIntervalArray(
        this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetMetersInInterval);
    }
}
