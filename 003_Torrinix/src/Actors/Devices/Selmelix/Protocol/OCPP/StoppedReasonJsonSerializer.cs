/*
 * Adds JsonElement extension methods that read StoppedReason enum values stored as JSON strings.
 * Each forwards to a generic string-enum helper with StoppedReason as the type argument. Overloads
 * without a property name read the element itself, and the others read the named property.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class StoppedReasonJsonSerializer
{
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static StoppedReason GetStoppedReason( this JsonElement element )
        => element.GetStringEnum<StoppedReason>( );


    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static StoppedReason GetStoppedReason( this JsonElement element, string propertyName )
        => element.GetStringEnum<StoppedReason>( propertyName );


    /// <summary>
    /// The single Try read returns StoppedReason?, whereas TryGetStoppedReasonArray below still
    /// returns a non-nullable list.
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static StoppedReason? TryGetStoppedReason( this JsonElement element, string propertyName )
        => element.TryGetStringEnum<StoppedReason>( propertyName );


    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<StoppedReason> GetStoppedReasonArray( this JsonElement element )
        => element.GetStringEnumArray<StoppedReason>( );


    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<StoppedReason> GetStoppedReasonArray( this JsonElement element, string propertyName )
        => element.GetStringEnumArray<StoppedReason>( propertyName );


    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<StoppedReason> TryGetStoppedReasonArray( this JsonElement element, string propertyName )
        => element.TryGetStringEnumArray<StoppedReason>( propertyName );
}
