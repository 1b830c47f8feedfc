/*
 * Extension methods on JsonElement that create RoleRequest records by calling its internal JSON
 * constructor. They apply it to the element itself or, through Torrinix.Text.Json helpers, to a
 * named property or to an array.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

public static class RoleRequestJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RoleRequest GetRoleRequest( this JsonElement element )
    {
        return new RoleRequest( element );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RoleRequest GetRoleRequest( this JsonElement element, string propertyName )
    {
        // The one-argument GetRoleRequest serves as the factory, so a nested object is read by the
        // constructor that expects "principalId" and "role".
        return element.GetObject( propertyName,
                                  GetRoleRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static RoleRequest? TryGetRoleRequest( this JsonElement element, string propertyName )
    {
        return element.TryGetObject( propertyName,
                                     GetRoleRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<RoleRequest> GetRoleRequestArray( this JsonElement element )
    {
        return element.GetObjectArray( GetRoleRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<RoleRequest> GetRoleRequestArray( this JsonElement element, string propertyName )
    {
        return element.GetObjectArray( propertyName,
                                       GetRoleRequest );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<RoleRequest>? TryGetRoleRequestArray( this JsonElement element, string propertyName )
    {
        // Same lookup as the array overload above, but through the Try helper and with a nullable
        // list as the declared result.
        return element.TryGetObjectArray( propertyName,
                                          GetRoleRequest );
    }
}
