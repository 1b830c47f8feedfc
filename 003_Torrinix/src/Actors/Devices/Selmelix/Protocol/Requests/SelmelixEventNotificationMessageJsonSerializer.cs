/*
 * Turns JSON into SelmelixEventNotificationMessage records, either as a single object, as an
 * object under a named property, or as an array. Every form ends in the element-level overload,
 * which hands the element to the record's internal JSON constructor. The property and array forms
 * pass that overload as the converter to the shared Torrinix.Text.Json helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// JSON extension helpers for SelmelixEventNotificationMessage; the non-Try forms expect the data
/// present, the Try forms return null when it is missing.
/// </summary>
public static class SelmelixEventNotificationMessageJsonSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixEventNotificationMessage GetSelmelixEventNotificationMessage(this JsonElement element)
    {
        // The internal constructor reads the nested "request" property itself, so the element
        // passed here must be the message object and not its parent.
        return new SelmelixEventNotificationMessage( element );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixEventNotificationMessage GetSelmelixEventNotificationMessage(this JsonElement element, string propertyName)
    {
        // The null-forgiving operator assumes the property exists; use
        // TryGetSelmelixEventNotificationMessage when it may be absent.
        return element.GetObject( propertyName, GetSelmelixEventNotificationMessage )!;
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixEventNotificationMessage? TryGetSelmelixEventNotificationMessage(this JsonElement element, string propertyName)
    {
        // Uses the same element-level converter as the non-Try form, so a present property is
        // parsed identically in both forms.
        return element.TryGetObject( propertyName, GetSelmelixEventNotificationMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixEventNotificationMessage> GetSelmelixEventNotificationMessageArray(this JsonElement element)
    {
        // Without a property name, the element itself is read as the array, and each item is
        // converted by the element-level overload.
        return element.GetObjectArray( GetSelmelixEventNotificationMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixEventNotificationMessage> GetSelmelixEventNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray( propertyName, GetSelmelixEventNotificationMessage );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixEventNotificationMessage>? TryGetSelmelixEventNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray( propertyName, GetSelmelixEventNotificationMessage );
    }
}
