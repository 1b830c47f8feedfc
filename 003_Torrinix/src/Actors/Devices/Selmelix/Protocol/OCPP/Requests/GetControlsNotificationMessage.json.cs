/*
 * Extension methods that turn JsonElement values into GetControlsNotificationMessage instances,
 * either one at a time or as lists, from the element itself or from a named property. Every
 * overload ends in the internal JSON constructor. The parameterless overload calls it directly,
 * and the others pass that overload as the per-element reader to the GetObject family of helpers.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class GetControlsNotificationMessageJsonSerializer {
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsNotificationMessage GetGetControlsNotificationMessage(this JsonElement element) => new GetControlsNotificationMessage(element);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsNotificationMessage GetGetControlsNotificationMessage(this JsonElement element, string propertyName) => element.GetObject<GetControlsNotificationMessage>(propertyName, GetGetControlsNotificationMessage);

/// <summary>
/// Returns a nullable result, unlike the Get overload above; when null comes back is decided by
/// TryGetObject.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsNotificationMessage? TryGetGetControlsNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject<GetControlsNotificationMessage>(propertyName, GetGetControlsNotificationMessage);

/// <summary>
/// Treats element itself as the array, with no property lookup.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<GetControlsNotificationMessage> GetGetControlsNotificationMessageArray(this JsonElement element) => element.GetObjectArray<GetControlsNotificationMessage>(GetGetControlsNotificationMessage);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<GetControlsNotificationMessage> GetGetControlsNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray<GetControlsNotificationMessage>(propertyName, GetGetControlsNotificationMessage);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<GetControlsNotificationMessage>? TryGetGetControlsNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<GetControlsNotificationMessage>(propertyName, GetGetControlsNotificationMessage);
}
