/*
 * Extension methods on JsonElement that turn JSON into UpdateTariffNotificationMessage values. The
 * one-argument overload calls the message's JsonElement constructor. All other overloads pass that
 * overload as the per-item parser to the generic GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers. A change to how one message is parsed therefore reaches every
 * overload.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Tariffs.Requests;
/// <summary>
/// Default System.Text.Json serializer for UpdateTariffNotificationMessage
/// </summary>
public static class UpdateTariffNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateTariffNotificationMessage GetUpdateTariffNotificationMessage(this JsonElement element) => new(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateTariffNotificationMessage GetUpdateTariffNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetUpdateTariffNotificationMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateTariffNotificationMessage TryGetUpdateTariffNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUpdateTariffNotificationMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateTariffNotificationMessage> GetUpdateTariffNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetUpdateTariffNotificationMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateTariffNotificationMessage> GetUpdateTariffNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUpdateTariffNotificationMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateTariffNotificationMessage> TryGetUpdateTariffNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUpdateTariffNotificationMessage);
}
