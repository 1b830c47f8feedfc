/*
 * Extension methods on JsonElement that turn JSON into FirmwareStatusNotificationRequestMessage
 * records. The overload that takes only the element calls the record's internal JSON constructor.
 * All other methods pass that one-argument overload as the factory to generic helpers from
 * Torrinix.Text.Json. Those helpers cover a named property, an array element, and an array held in
 * a named property. Get and Try pairs differ only in which helper they call, so any tolerance of
 * absent properties lives in the TryGet helpers.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class FirmwareStatusNotificationRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationRequestMessage GetFirmwareStatusNotificationRequestMessage(this JsonElement element)
    {
        // Construction itself, including reading the nested request, is left to the record's
        // internal constructor.
        return new FirmwareStatusNotificationRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationRequestMessage GetFirmwareStatusNotificationRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetFirmwareStatusNotificationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationRequestMessage TryGetFirmwareStatusNotificationRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetFirmwareStatusNotificationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationRequestMessage> GetFirmwareStatusNotificationRequestMessageArray(this JsonElement element)
    {
        // The element must itself be the array, and each item goes through the one-argument
        // overload.
        return element.GetObjectArray(GetFirmwareStatusNotificationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationRequestMessage> GetFirmwareStatusNotificationRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetFirmwareStatusNotificationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationRequestMessage> TryGetFirmwareStatusNotificationRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetFirmwareStatusNotificationRequestMessage);
    }
}
