using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// JSON extension readers for the request message. Absent-property and array behaviour comes from
/// the Torrinix.Text.Json helpers.
/// </summary>
public static class HesApplicationInstallationResetRequestMessageJsonSerializer {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage GetHesApplicationInstallationResetRequestMessage(this JsonElement element) {
        return new HesApplicationInstallationResetRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage GetHesApplicationInstallationResetRequestMessage(this JsonElement element, string propertyName) {
        HesApplicationInstallationResetRequestMessage? result = element.GetObject(propertyName, GetHesApplicationInstallationResetRequestMessage);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage? TryGetHesApplicationInstallationResetRequestMessage(this JsonElement element, string propertyName) {
        HesApplicationInstallationResetRequestMessage? result = element.TryGetObject(propertyName, GetHesApplicationInstallationResetRequestMessage);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequestMessage> GetHesApplicationInstallationResetRequestMessageArray(this JsonElement element) {
        IReadOnlyList<HesApplicationInstallationResetRequestMessage> result = element.GetObjectArray(GetHesApplicationInstallationResetRequestMessage);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequestMessage> GetHesApplicationInstallationResetRequestMessageArray(this JsonElement element, string propertyName) {
        var result = element.GetObjectArray(propertyName, GetHesApplicationInstallationResetRequestMessage);
        return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequestMessage>? TryGetHesApplicationInstallationResetRequestMessageArray(this JsonElement element, string propertyName) {
        IReadOnlyList<HesApplicationInstallationResetRequestMessage>? result = element.TryGetObjectArray(propertyName, GetHesApplicationInstallationResetRequestMessage);
        return result;
    }
}
