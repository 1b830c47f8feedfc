/*
 * Turns System.Text.Json elements into Administrator edges through extension methods on
 * JsonElement. The named-property and array forms pass the element-only GetAdministrator to shared
 * Torrinix.Text.Json helpers as their factory, so every path ends in the internal JSON
 * constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.Edges;

public static class AdministratorJsonSerializer
{
    /// <summary>
    /// This is the public way to reach the internal JSON constructor, and any JsonException that
    /// constructor raises comes back to the caller unchanged.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static Administrator GetAdministrator( this JsonElement element ) => new Administrator( element );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static Administrator GetAdministrator( this JsonElement element, string propertyName ) => element.GetObject( propertyName, GetAdministrator );

    /// <summary>
    /// Unlike GetAdministrator with a property name, this returns a nullable type, so callers must
    /// check the result for null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static Administrator? TryGetAdministrator( this JsonElement element, string propertyName ) => element.TryGetObject( propertyName, GetAdministrator );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<Administrator> GetAdministratorArray( this JsonElement element ) => element.GetObjectArray( GetAdministrator );
    
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<Administrator> GetAdministratorArray( this JsonElement element, string propertyName ) => element.GetObjectArray( propertyName, GetAdministrator );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<Administrator>? TryGetAdministratorArray( this JsonElement element, string propertyName ) => element.TryGetObjectArray( propertyName, GetAdministrator );
}
