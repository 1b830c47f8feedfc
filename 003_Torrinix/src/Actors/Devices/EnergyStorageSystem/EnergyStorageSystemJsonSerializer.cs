/*
 * Extension methods that read EnergyStorageSystem records, and internally their controller form,
 * from a JsonElement, singly or as lists, directly or from a named property. Both JsonElement
 * constructors are internal, so these methods are the route from JSON into these types for code
 * outside the assembly.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.EnergyStorageSystem;

public static class EnergyStorageSystemJsonSerializer
{
    /// <summary>
    /// Factory for one object; every other overload passes it to the shared Torrinix.Text.Json
    /// helpers as the per-object callback.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystem GetEnergyStorageSystem( this JsonElement element ) => new(element);

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystem? GetEnergyStorageSystem( this JsonElement element, string propertyName )
    => element.GetObject<EnergyStorageSystem>( propertyName, GetEnergyStorageSystem );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystem? TryGetEnergyStorageSystem( this JsonElement element, string propertyName )
    => element.TryGetObject( propertyName, GetEnergyStorageSystem );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystem> GetEnergyStorageSystemArray( this JsonElement element )
    => element.GetObjectArray( GetEnergyStorageSystem );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystem> GetEnergyStorageSystemArray( this JsonElement element, string propertyName )
    => element.GetObjectArray( propertyName, GetEnergyStorageSystem );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystem>? TryGetEnergyStorageSystemArray( this JsonElement element, string propertyName )
    => element.TryGetObjectArray( propertyName, GetEnergyStorageSystem );

    /// <summary>
    /// Builds the controller counterpart, which has only a JSON constructor; the XML serializer
    /// offers no matching reader.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    internal static EnergyStorageSystemController GetEnergyStorageSystemController( this JsonElement element ) => new(element);

}
