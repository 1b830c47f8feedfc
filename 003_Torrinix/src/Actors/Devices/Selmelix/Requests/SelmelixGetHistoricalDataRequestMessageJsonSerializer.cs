/*
 * Parses SelmelixGetHistoricalDataRequestMessage for callers holding a JsonElement for one
 * message, a named property or an array. Only the single-element overload constructs the message,
 * by calling its JsonElement constructor directly. The named and array overloads pass it to
 * GetObject, TryGetObject, GetObjectArray or TryGetObjectArray, which handle locating the property
 * or array.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Extension methods that read SelmelixGetHistoricalDataRequestMessage from JSON. Each overload
/// hands the single-element constructor to a shared JsonElementExtensions helper, so every form
/// parses an element the same way.
/// </summary>
public static class SelmelixGetHistoricalDataRequestMessageJsonSerializer
{
    /// <summary>
    /// Each call builds a new message with new; nothing is cached between calls.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataRequestMessage GetSelmelixGetHistoricalDataRequestMessage( this JsonElement element ) => new SelmelixGetHistoricalDataRequestMessage(element);

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataRequestMessage GetSelmelixGetHistoricalDataRequestMessage( this JsonElement element, string propertyName ) => 
        JsonElementExtensions.GetObject( element, propertyName, GetSelmelixGetHistoricalDataRequestMessage );

    /// <summary>
    /// Declares a nullable result, so the caller must handle null here, whereas the Get form with
    /// the same parameters declares a non-null message.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataRequestMessage? TryGetSelmelixGetHistoricalDataRequestMessage( this JsonElement element, string propertyName ) => 
        JsonElementExtensions.TryGetObject( element, propertyName, GetSelmelixGetHistoricalDataRequestMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataRequestMessage?> GetSelmelixGetHistoricalDataRequestMessageArray( this JsonElement element ) =>
        JsonElementExtensions.GetObjectArray( element, GetSelmelixGetHistoricalDataRequestMessage );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataRequestMessage?> GetSelmelixGetHistoricalDataRequestMessageArray( this JsonElement element, string propertyName ) =>
        JsonElementExtensions.GetObjectArray( element, propertyName, GetSelmelixGetHistoricalDataRequestMessage );

    /// <summary>
    /// The list itself is declared non-null; only its items are nullable.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataRequestMessage?> TryGetSelmelixGetHistoricalDataRequestMessageArray( this JsonElement element, string propertyName ) =>
        JsonElementExtensions.TryGetObjectArray( element, propertyName, GetSelmelixGetHistoricalDataRequestMessage );
}
