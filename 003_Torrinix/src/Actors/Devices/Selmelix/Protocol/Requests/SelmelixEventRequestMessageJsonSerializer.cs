/*
 * Turns JSON into SelmelixEventRequestMessage records, either as a single object, as an object
 * under a named property, or as an array. The element-level overload calls the record's internal
 * JSON constructor. The other forms pass that overload as the converter to the shared
 * Torrinix.Text.Json object and array helpers, so every path parses a message the same way.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// JSON extension helpers for SelmelixEventRequestMessage; the non-Try forms expect the data present,
/// the Try forms return null when the property is missing.
/// </summary>
public static class SelmelixEventRequestMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixEventRequestMessage GetSelmelixEventRequestMessage(this JsonElement element)
    {
        // The constructor reads the nested "request" property from this element, so the element
        // must be the message object itself.
        return new SelmelixEventRequestMessage( element );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixEventRequestMessage GetSelmelixEventRequestMessage(this JsonElement element, string propertyName)
    {
        // The null-forgiving operator assumes the property exists; use
        // TryGetSelmelixEventRequestMessage when it may be absent.
        return element.GetObject( propertyName, GetSelmelixEventRequestMessage )!;
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixEventRequestMessage? TryGetSelmelixEventRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject( propertyName, GetSelmelixEventRequestMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixEventRequestMessage> GetSelmelixEventRequestMessageArray(this JsonElement element)
    {
        // Without a property name, the element itself is treated as the array, and each item is
        // converted by the element-level overload.
        return element.GetObjectArray( GetSelmelixEventRequestMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixEventRequestMessage> GetSelmelixEventRequestMessageArray(this JsonElement element, string propertyName)
    {
        // The array and Try forms differ only in which shared helper they call; each item is
        // converted by the same element-level overload.
        return element.GetObjectArray( propertyName, GetSelmelixEventRequestMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixEventRequestMessage>? TryGetSelmelixEventRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray( propertyName, GetSelmelixEventRequestMessage );
    }
}
