/*
 * Extension methods on JsonElement that turn JSON into CleanGrainResourcesNotificationMessage
 * records. The single-element overload calls the message's internal JSON constructor. Every other
 * overload passes that overload as the factory to a Torrinix.Text.Json helper, which finds the
 * named property or walks an array. The Try variants differ only in calling the Try helpers and in
 * declaring a nullable result.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

public static class CleanGrainResourcesNotificationMessageJsonSerializer
{
    /// <summary>
    /// The inlining hint lets the JIT fold these one-line wrappers into the caller.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesNotificationMessage GetCleanGrainResourcesNotificationMessage( this JsonElement element )
    {
        return new CleanGrainResourcesNotificationMessage( element );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesNotificationMessage GetCleanGrainResourcesNotificationMessage( this JsonElement element, string propertyName )
    {
        // The method group resolves to the one-argument overload above, so a nested object is read
        // by the same constructor as a top-level one.
        return element.GetObject( propertyName,
                                  GetCleanGrainResourcesNotificationMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesNotificationMessage? TryGetCleanGrainResourcesNotificationMessage( this JsonElement element, string propertyName )
    {
        return element.TryGetObject( propertyName,
                                     GetCleanGrainResourcesNotificationMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<CleanGrainResourcesNotificationMessage> GetCleanGrainResourcesNotificationMessageArray( this JsonElement element )
    {
        return element.GetObjectArray( GetCleanGrainResourcesNotificationMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<CleanGrainResourcesNotificationMessage> GetCleanGrainResourcesNotificationMessageArray( this JsonElement element, string propertyName )
    {
        return element.GetObjectArray( propertyName,
                                       GetCleanGrainResourcesNotificationMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<CleanGrainResourcesNotificationMessage>? TryGetCleanGrainResourcesNotificationMessageArray( this JsonElement element, string propertyName )
    {
        return element.TryGetObjectArray( propertyName,
                                          GetCleanGrainResourcesNotificationMessage );
    }
}
