/*
 * Offers extension methods on JsonElement that build ValidUser edges from System.Text.Json data.
 * The named-property and array forms hand the element-only GetValidUser to shared
 * Torrinix.Text.Json helpers as their factory, so every path ends in the internal JSON
 * constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.Edges;

public static class ValidUserJsonSerializer
{
    /// <summary>
    /// ValidUser declares no fields of its own, so this reads only what the ApplicationRole base
    /// constructor parses.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ValidUser GetValidUser( this JsonElement element ) => new ValidUser( element );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ValidUser GetValidUser( this JsonElement element, string propertyName ) => element.GetObject( propertyName, GetValidUser );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ValidUser? TryGetValidUser( this JsonElement element, string propertyName ) => element.TryGetObject( propertyName, GetValidUser );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ValidUser> GetValidUserArray( this JsonElement element ) => element.GetObjectArray( GetValidUser );
    
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ValidUser> GetValidUserArray( this JsonElement element, string propertyName ) => element.GetObjectArray( propertyName, GetValidUser );

    /// <summary>
    /// The result type is nullable, unlike GetValidUserArray with a property name, so callers must
    /// check it for null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ValidUser>? TryGetValidUserArray( this JsonElement element, string propertyName ) => element.TryGetObjectArray( propertyName, GetValidUser );
}
