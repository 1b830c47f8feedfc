/*
 * Extension methods on JsonElement that turn JSON into
 * FirmwareStatusNotificationNotificationMessage records. The overload that takes only the element
 * calls the record's internal JSON constructor directly. Every other method passes that
 * one-argument overload as the factory to a generic helper from Torrinix.Text.Json. The helper
 * applies it to a named property, to an array, or to an array held in a named property. The Try
 * variants differ from the Get variants only in calling the TryGet helper, so any different
 * handling of an absent property happens there.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class FirmwareStatusNotificationNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationNotificationMessage GetFirmwareStatusNotificationNotificationMessage(this JsonElement element)
    {
        // The constructor reads the nested request from the "request" property and hands the whole
        // element to the base notification type for the remaining fields.
        return new FirmwareStatusNotificationNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationNotificationMessage GetFirmwareStatusNotificationNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetFirmwareStatusNotificationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationNotificationMessage TryGetFirmwareStatusNotificationNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetFirmwareStatusNotificationNotificationMessage);
    }

    /// <summary>
    /// Here the element itself must be the array, and each item is built through the one-argument
    /// overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationNotificationMessage> GetFirmwareStatusNotificationNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetFirmwareStatusNotificationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationNotificationMessage> GetFirmwareStatusNotificationNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetFirmwareStatusNotificationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationNotificationMessage> TryGetFirmwareStatusNotificationNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetFirmwareStatusNotificationNotificationMessage);
    }
}
