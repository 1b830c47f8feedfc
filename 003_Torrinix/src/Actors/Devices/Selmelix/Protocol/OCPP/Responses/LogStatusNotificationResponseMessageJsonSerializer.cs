/*
 * JSON extension methods for LogStatusNotificationResponseMessage, covering a bare element, a
 * named property and arrays. All of them reach the internal constructor through the single-element
 * method, which is handed to the shared helpers as a converter.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

public static class LogStatusNotificationResponseMessageJsonSerializer
{
    /// <summary>
    /// Needs the element to be the message object itself, since the constructor reads its "result"
    /// member directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationResponseMessage GetLogStatusNotificationResponseMessage(this JsonElement element)
      => new(element);

    /// <summary>
    /// Finds the named property and converts it with the overload above; the Try form below differs
    /// only by its nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationResponseMessage GetLogStatusNotificationResponseMessage(this JsonElement element, string propertyName)
      => element.GetObject(propertyName, GetLogStatusNotificationResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationResponseMessage? TryGetLogStatusNotificationResponseMessage(this JsonElement element, string propertyName)
      => element.TryGetObject(propertyName, GetLogStatusNotificationResponseMessage);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationResponseMessage> GetLogStatusNotificationResponseMessageArray(this JsonElement element)
      => element.GetObjectArray(GetLogStatusNotificationResponseMessage);

    /// <summary>
    /// Takes the array stored under propertyName, converting each element with the single-element
    /// method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationResponseMessage> GetLogStatusNotificationResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetLogStatusNotificationResponseMessage);

    /// <summary>
    /// Nullable counterpart of the array lookup above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationResponseMessage>? TryGetLogStatusNotificationResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetLogStatusNotificationResponseMessage);
}
