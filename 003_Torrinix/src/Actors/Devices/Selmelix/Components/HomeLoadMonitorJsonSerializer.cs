/*
 * Exposes HomeLoadMonitor parsing as JsonElement extension methods. The single-element overload
 * runs the JSON constructor, and every other overload passes it as the per-object callback to the
 * generic object and array helpers, either by property name or on the element itself.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class HomeLoadMonitorJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HomeLoadMonitor GetHomeLoadMonitor( this JsonElement element )
        => new( element );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HomeLoadMonitor GetHomeLoadMonitor( this JsonElement element, string propertyName )
        => element.GetObject( propertyName, GetHomeLoadMonitor );

    /// <summary>
    /// This nullable result, and the nullable list below, give callers a result type that can be
    /// null; the plain Get forms do not offer one.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HomeLoadMonitor? TryGetHomeLoadMonitor( this JsonElement element, string propertyName )
        => element.TryGetObject( propertyName, GetHomeLoadMonitor );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HomeLoadMonitor> GetHomeLoadMonitorArray( this JsonElement element )
        => element.GetObjectArray( GetHomeLoadMonitor );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HomeLoadMonitor> GetHomeLoadMonitorArray( this JsonElement element, string propertyName )
        => element.GetObjectArray( propertyName, GetHomeLoadMonitor );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HomeLoadMonitor>? TryGetHomeLoadMonitorArray( this JsonElement element,
        string propertyName )
        => element.TryGetObjectArray( propertyName, GetHomeLoadMonitor );
}
