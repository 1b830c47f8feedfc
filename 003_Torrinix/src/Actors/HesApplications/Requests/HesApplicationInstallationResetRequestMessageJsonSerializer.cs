/*
 * Turns JSON into request messages through extension methods on JsonElement. The parameterless
 * reader calls the internal constructor, which reads the inner request from the "request"
 * property. The named and array readers pass that reader as a converter to the Torrinix.Text.Json
 * helpers. Try variants return nullable results.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// JSON extension readers for the request message. Absent-property and array behaviour comes from
/// the Torrinix.Text.Json helpers.
/// </summary>
public static class HesApplicationInstallationResetRequestMessageJsonSerializer {
    /// <summary>
    /// element must hold the message object, including its "request" property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage GetHesApplicationInstallationResetRequestMessage(this JsonElement element) {
        return new HesApplicationInstallationResetRequestMessage(element);
    }

    /// <summary>
    /// Converts the value of propertyName with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage GetHesApplicationInstallationResetRequestMessage(this JsonElement element, string propertyName) {
        return element.GetObject(propertyName, GetHesApplicationInstallationResetRequestMessage);
    }

    /// <summary>
    /// Nullable variant for one named property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage? TryGetHesApplicationInstallationResetRequestMessage(this JsonElement element, string propertyName) {
        return element.TryGetObject(propertyName, GetHesApplicationInstallationResetRequestMessage);
    }

    /// <summary>
    /// element is itself the JSON array, and each item is converted separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequestMessage> GetHesApplicationInstallationResetRequestMessageArray(this JsonElement element) {
        return element.GetObjectArray(GetHesApplicationInstallationResetRequestMessage);
    }

    /// <summary>
    /// Reads the array stored under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequestMessage> GetHesApplicationInstallationResetRequestMessageArray(this JsonElement element, string propertyName) {
        return element.GetObjectArray(propertyName, GetHesApplicationInstallationResetRequestMessage);
    }

    /// <summary>
    /// Nullable variant of the named array reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequestMessage>? TryGetHesApplicationInstallationResetRequestMessageArray(this JsonElement element, string propertyName) {
        return element.TryGetObjectArray(propertyName, GetHesApplicationInstallationResetRequestMessage);
    }
}
