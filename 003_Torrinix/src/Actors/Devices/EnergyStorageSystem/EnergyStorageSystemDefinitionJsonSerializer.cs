/*
 * Extension methods that turn a JsonElement into EnergyStorageSystemDefinition values, singly or
 * as lists, from the element itself or from a named property. Every overload funnels into the
 * one-argument GetEnergyStorageSystemDefinition, which the Torrinix.Text.Json helpers receive as
 * the per-object factory.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.EnergyStorageSystem;

public static class EnergyStorageSystemDefinitionJsonSerializer
{
    /// <summary>
    /// Builds a definition by handing the element to that type's JsonElement constructor; the other
    /// overloads reuse this as their callback.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystemDefinition GetEnergyStorageSystemDefinition( this JsonElement element ) => new(element);

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystemDefinition? GetEnergyStorageSystemDefinition( this JsonElement element, string propertyName )
    => element.GetObject<EnergyStorageSystemDefinition>( propertyName, GetEnergyStorageSystemDefinition );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystemDefinition? TryGetEnergyStorageSystemDefinition( this JsonElement element, string propertyName )
    => element.TryGetObject( propertyName, GetEnergyStorageSystemDefinition );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystemDefinition> GetEnergyStorageSystemDefinitionArray( this JsonElement element )
    => element.GetObjectArray( GetEnergyStorageSystemDefinition );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystemDefinition> GetEnergyStorageSystemDefinitionArray( this JsonElement element, string propertyName )
    => element.GetObjectArray( propertyName, GetEnergyStorageSystemDefinition );


    /// <summary>
    /// Unlike the two array readers above, this one's result is annotated as nullable.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystemDefinition>? TryGetEnergyStorageSystemDefinitionArray( this JsonElement element, string propertyName )
    => element.TryGetObjectArray( propertyName, GetEnergyStorageSystemDefinition );

}
