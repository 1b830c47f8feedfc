/*
 * Extension methods on JsonElement that turn JSON into ResetTariffManagementNotificationMessage
 * values. The overload taking only the element calls the internal constructor. The named, optional
 * and array forms hand that overload as the per-item reader to the shared GetObject, TryGetObject,
 * GetObjectArray and TryGetObjectArray helpers.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests;

#nullable enable

public static class ResetTariffManagementNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementNotificationMessage GetResetTariffManagementNotificationMessage(this JsonElement element)
    {
        // The whole element is passed to the constructor, so it must be the notification object
        // itself rather than a parent holding it.
        return new ResetTariffManagementNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementNotificationMessage GetResetTariffManagementNotificationMessage(this JsonElement element, string propertyName)
    {
        // The property named by propertyName is selected by GetObject and then read with the
        // overload above.
        return element.GetObject(propertyName, GetResetTariffManagementNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementNotificationMessage? TryGetResetTariffManagementNotificationMessage(this JsonElement element, string propertyName)
    {
        // Same as the Get form, but the result type is nullable.
        return element.TryGetObject(propertyName, GetResetTariffManagementNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementNotificationMessage> GetResetTariffManagementNotificationMessageArray(this JsonElement element)
    {
        // Reads the given element itself as the array, whereas the next overload first selects the
        // named property.
        return element.GetObjectArray(GetResetTariffManagementNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementNotificationMessage> GetResetTariffManagementNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetResetTariffManagementNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementNotificationMessage>? TryGetResetTariffManagementNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Nullable list result, unlike the non-Try array overload whose result type is not
        // nullable.
        return element.TryGetObjectArray(propertyName, GetResetTariffManagementNotificationMessage);
    }
}
