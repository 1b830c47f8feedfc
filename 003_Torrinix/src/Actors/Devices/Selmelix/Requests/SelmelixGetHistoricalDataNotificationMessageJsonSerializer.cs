/*
 * Turns a JsonElement into SelmelixGetHistoricalDataNotificationMessage, either one message
 * directly, one by property name, or arrays. Only the first overload constructs the message,
 * through its internal JsonElement constructor. Every other overload passes that overload as the
 * converter to a JsonElementExtensions helper, so all forms parse each element the same way.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class SelmelixGetHistoricalDataNotificationMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataNotificationMessage GetSelmelixGetHistoricalDataNotificationMessage( this JsonElement element ) => new SelmelixGetHistoricalDataNotificationMessage(element);

    /// <summary>
    /// Finding the property, and handling the case where it is missing, belong to
    /// JsonElementExtensions.GetObject; this overload supplies only the per-element conversion.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataNotificationMessage GetSelmelixGetHistoricalDataNotificationMessage( this JsonElement element, string propertyName ) => 
        JsonElementExtensions.GetObject( element, propertyName, GetSelmelixGetHistoricalDataNotificationMessage );

    /// <summary>
    /// This Try form declares a nullable message as its result, where the Get form with the same
    /// parameters does not.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataNotificationMessage? TryGetSelmelixGetHistoricalDataNotificationMessage( this JsonElement element, string propertyName ) => 
        JsonElementExtensions.TryGetObject( element, propertyName, GetSelmelixGetHistoricalDataNotificationMessage );

    /// <summary>
    /// Items in the returned list are typed as nullable, so callers must allow for null entries.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataNotificationMessage?> GetSelmelixGetHistoricalDataNotificationMessageArray( this JsonElement element ) =>
        JsonElementExtensions.GetObjectArray( element, GetSelmelixGetHistoricalDataNotificationMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataNotificationMessage?> GetSelmelixGetHistoricalDataNotificationMessageArray( this JsonElement element, string propertyName ) =>
        JsonElementExtensions.GetObjectArray( element, propertyName, GetSelmelixGetHistoricalDataNotificationMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataNotificationMessage?> TryGetSelmelixGetHistoricalDataNotificationMessageArray( this JsonElement element, string propertyName ) =>
        JsonElementExtensions.TryGetObjectArray( element, propertyName, GetSelmelixGetHistoricalDataNotificationMessage );
}
