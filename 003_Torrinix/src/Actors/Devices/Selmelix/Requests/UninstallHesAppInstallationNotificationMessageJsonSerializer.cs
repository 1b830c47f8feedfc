/*
 * Extension methods that read UninstallHesAppInstallationNotificationMessage values out of a
 * JsonElement, with the same shape as the Selmelix request serializer. Only the overload without a
 * property name constructs the message. The others pass that overload as a delegate to GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

public static class UninstallHesAppInstallationNotificationMessageJsonSerializer
{
    #region methods
    /// <summary>
    /// This relies on the message type exposing a constructor that takes a single JsonElement, and
    /// the element must be the message object itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninstallHesAppInstallationNotificationMessage GetUninstallHesAppInstallationNotificationMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninstallHesAppInstallationNotificationMessage GetUninstallHesAppInstallationNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetUninstallHesAppInstallationNotificationMessage);

    /// <summary>
    /// This uses TryGetObject instead of GetObject; how an absent property is handled is decided
    /// inside that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninstallHesAppInstallationNotificationMessage TryGetUninstallHesAppInstallationNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUninstallHesAppInstallationNotificationMessage);

    /// <summary>
    /// No property name is passed, so the helper works on element itself rather than on a named
    /// child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninstallHesAppInstallationNotificationMessage> GetUninstallHesAppInstallationNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetUninstallHesAppInstallationNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninstallHesAppInstallationNotificationMessage> GetUninstallHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUninstallHesAppInstallationNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninstallHesAppInstallationNotificationMessage> TryGetUninstallHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUninstallHesAppInstallationNotificationMessage);
    #endregion methods
}
