/*
 * Turns JsonElement nodes into Temperature records, as extension methods. The single-element
 * GetTemperature calls Temperature's JsonElement constructor. Every other method passes
 * GetTemperature as the factory to a generic object helper from Torrinix.Text.Json. As a result,
 * the named, optional and array paths all end in that one constructor, and any change to its
 * parsing reaches all of them.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class TemperatureJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Temperature GetTemperature(this JsonElement element)
    => new(element);
    
    /// <summary>
    /// Here the Torrinix helper chooses the property named by propertyName, and GetTemperature only
    /// performs the construction step.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Temperature GetTemperature(this JsonElement element, string propertyName)
    => element.GetObject<Temperature>(propertyName, GetTemperature);
    
    /// <summary>
    /// This is the nullable counterpart of the named Get, and it passes the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Temperature? TryGetTemperature(this JsonElement element, string propertyName)
    => element.TryGetObject<Temperature>(propertyName, GetTemperature);

    /// <summary>
    /// The array overloads build each Temperature in the list with that same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Temperature> GetTemperatureArray(this JsonElement element)
    => element.GetObjectArray<Temperature>(GetTemperature);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Temperature> GetTemperatureArray(this JsonElement element, string propertyName)
    => element.GetObjectArray<Temperature>(propertyName, GetTemperature);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Temperature> TryGetTemperatureArray(this JsonElement element, string propertyName)
    => element.TryGetObjectArray<Temperature>(propertyName, GetTemperature);
}
