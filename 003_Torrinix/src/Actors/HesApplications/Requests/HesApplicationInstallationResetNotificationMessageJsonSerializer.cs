/*
 * Turns JSON into notification messages through extension methods on JsonElement. Only the
 * parameterless reader builds a message itself, through the internal JSON constructor. Every other
 * reader hands that method to a Torrinix.Text.Json helper as the converter for a named property or
 * for each array item. Get variants return non-null results, while Try variants return nullable
 * ones.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// JSON extension readers for the notification message. They mirror the request readers, and
/// missing-property handling comes from the Torrinix.Text.Json helpers.
/// </summary>
public static class HesApplicationInstallationResetNotificationMessageJsonSerializer {
    /// <summary>
    /// The element must be the message object itself; no property lookup happens here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage GetHesApplicationInstallationResetNotificationMessage(this JsonElement element) {
        return new HesApplicationInstallationResetNotificationMessage(element);
    }

    /// <summary>
    /// Looks up propertyName on element and converts its value with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage GetHesApplicationInstallationResetNotificationMessage(this JsonElement element, string propertyName) {
        return element.GetObject(propertyName, GetHesApplicationInstallationResetNotificationMessage);
    }

    /// <summary>
    /// Nullable result for the single named-property case.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage? TryGetHesApplicationInstallationResetNotificationMessage(this JsonElement element, string propertyName) {
        return element.TryGetObject(propertyName, GetHesApplicationInstallationResetNotificationMessage);
    }

    /// <summary>
    /// Here element is the array itself, and each item is one message object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetNotificationMessage> GetHesApplicationInstallationResetNotificationMessageArray(this JsonElement element) {
        return element.GetObjectArray(GetHesApplicationInstallationResetNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetNotificationMessage> GetHesApplicationInstallationResetNotificationMessageArray(this JsonElement element, string propertyName) {
        return element.GetObjectArray(propertyName, GetHesApplicationInstallationResetNotificationMessage);
    }

    /// <summary>
    /// Nullable counterpart of the named array reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetNotificationMessage>? TryGetHesApplicationInstallationResetNotificationMessageArray(this JsonElement element, string propertyName) {
        return element.TryGetObjectArray(propertyName, GetHesApplicationInstallationResetNotificationMessage);
    }
}
