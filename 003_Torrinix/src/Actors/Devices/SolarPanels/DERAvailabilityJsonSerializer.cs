/*
 * Exposes the internal JSON constructor of DERAvailability as JsonElement extension methods. The
 * single-argument GetDERAvailability is the per-object parser. Every other method hands that
 * parser to a generic helper that finds a named property or array and applies it to each object
 * found. The Try forms return a nullable result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels;

public static class DERAvailabilityJsonSerializer
{
    /// <summary>
    /// This is the public entry point to the internal constructor, and it is the delegate that the
    /// other methods here pass to their helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERAvailability GetDERAvailability(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERAvailability GetDERAvailability(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetDERAvailability);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERAvailability? TryGetDERAvailability(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDERAvailability);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERAvailability> GetDERAvailabilityArray(this JsonElement element) => element.GetObjectArray(GetDERAvailability);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERAvailability> GetDERAvailabilityArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetDERAvailability);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERAvailability>? TryGetDERAvailabilityArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDERAvailability);
}
