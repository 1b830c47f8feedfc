using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// JSON extension readers for the notification message. They mirror the request readers, and
/// missing-property handling comes from the Torrinix.Text.Json helpers.
/// </summary>
public static class HesApplicationInstallationResetNotificationMessageJsonSerializer {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage GetHesApplicationInstallationResetNotificationMessage(this JsonElement element) {
        return new HesApplicationInstallationResetNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage GetHesApplicationInstallationResetNotificationMessage(this JsonElement element, string propertyName) {
        HesApplicationInstallationResetNotificationMessage? result = element.GetObject(propertyName, GetHesApplicationInstallationResetNotificationMessage);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage? TryGetHesApplicationInstallationResetNotificationMessage(this JsonElement element, string propertyName) {
        HesApplicationInstallationResetNotificationMessage? result = element.TryGetObject(propertyName, GetHesApplicationInstallationResetNotificationMessage);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetNotificationMessage> GetHesApplicationInstallationResetNotificationMessageArray(this JsonElement element) {
        IReadOnlyList<HesApplicationInstallationResetNotificationMessage> result = element.GetObjectArray(GetHesApplicationInstallationResetNotificationMessage);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetNotificationMessage> GetHesApplicationInstallationResetNotificationMessageArray(this JsonElement element, string propertyName) {
        var result = element.GetObjectArray(propertyName, GetHesApplicationInstallationResetNotificationMessage);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetNotificationMessage>? TryGetHesApplicationInstallationResetNotificationMessageArray(this JsonElement element, string propertyName) {
        IReadOnlyList<HesApplicationInstallationResetNotificationMessage>? result = element.TryGetObjectArray(propertyName, GetHesApplicationInstallationResetNotificationMessage);
        return result;
    }
}
