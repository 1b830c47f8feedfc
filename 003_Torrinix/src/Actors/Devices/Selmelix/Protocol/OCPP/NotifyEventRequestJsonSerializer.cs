/*
 * Builds NotifyEventRequest records from System.Text.Json elements. The overload without a
 * property name hands the element straight to the record's internal JSON constructor, and every
 * other overload passes that overload as a method group to the generic object and array readers,
 * so every path parses each object the same way.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class NotifyEventRequestJsonSerializer
{
    
    /// <summary>
    /// Expects element to be the request object itself, with eventData, generatedAt, seqNo and tbc
    /// as its properties.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest GetNotifyEventRequest(this JsonElement element)
    {
        return new Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest(element);
    }

    /// <summary>
    /// Looks up propertyName on element and parses its value with the overload above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest GetNotifyEventRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetNotifyEventRequest);
    }

    /// <summary>
    /// Try form: its result type is nullable, unlike GetNotifyEventRequest.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest? TryGetNotifyEventRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetNotifyEventRequest);
    }

    /// <summary>
    /// Treats element itself as the array and parses each item as one request.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest> GetNotifyEventRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(GetNotifyEventRequest);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest> GetNotifyEventRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetNotifyEventRequest);
    }

    /// <summary>
    /// Here the list type allows null, though its items do not.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.NotifyEventRequest>? TryGetNotifyEventRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetNotifyEventRequest);
    }
}
