/*
 * Extension methods that read DeviceDetailsRequestMessage from System.Text.Json data: a whole
 * element, a named property, or arrays of either. All of them end in the internal JSON
 * constructor, so the "request" payload is parsed the same way whichever entry point is used.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class DeviceDetailsRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequestMessage GetDeviceDetailsRequestMessage(this JsonElement element) => new DeviceDetailsRequestMessage(element);

    /// <summary>
    /// Hands the parameterless overload to GetObject as the factory, keeping construction logic in
    /// one place.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequestMessage GetDeviceDetailsRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetDeviceDetailsRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequestMessage TryGetDeviceDetailsRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDeviceDetailsRequestMessage);

    /// <summary>
    /// Used when the element itself is the array. The overloads below take a property name as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequestMessage> GetDeviceDetailsRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetDeviceDetailsRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequestMessage> GetDeviceDetailsRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetDeviceDetailsRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequestMessage> TryGetDeviceDetailsRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDeviceDetailsRequestMessage);
}
