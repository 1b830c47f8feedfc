/*
 * Extension methods that turn a JsonElement, or a named property or array in it, into
 * BootNotificationResponseMessage objects. Each overload ends in the internal JSON constructor,
 * passed as a method group to the shared object and array helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

public static class BootNotificationResponseMessageJsonSerializer
{
    /// <summary>
    /// The base case: the element itself must be the message object, whose "result" member is read
    /// by the constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BootNotificationResponseMessage GetBootNotificationResponseMessage(this JsonElement element)
      => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BootNotificationResponseMessage GetBootNotificationResponseMessage(this JsonElement element, string propertyName)
      => element.GetObject(propertyName, GetBootNotificationResponseMessage);

    /// <summary>
    /// Same lookup as the Get form, but its nullable return lets callers handle a property that
    /// yields no message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BootNotificationResponseMessage? TryGetBootNotificationResponseMessage(this JsonElement element, string propertyName)
      => element.TryGetObject(propertyName, GetBootNotificationResponseMessage);


    /// <summary>
    /// Reads the element as an array, converting each item with the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BootNotificationResponseMessage> GetBootNotificationResponseMessageArray(this JsonElement element)
      => element.GetObjectArray(GetBootNotificationResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BootNotificationResponseMessage> GetBootNotificationResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetBootNotificationResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BootNotificationResponseMessage>? TryGetBootNotificationResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetBootNotificationResponseMessage);
}
