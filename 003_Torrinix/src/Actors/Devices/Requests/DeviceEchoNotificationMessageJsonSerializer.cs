namespace Torrinix.Actors.Devices.Requests;

using System.Buffers;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Immutable;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;

#nullable enable

#pragma warning disable 112, 219
/// <summary>
/// JSON readers for DeviceEchoNotificationMessage that follow the same pattern as the other message
/// readers, with every path ending in the type's JSON constructor. The Get forms go through
/// GetObject or GetObjectArray, and the TryGet forms go through TryGetObject or TryGetObjectArray
/// and may return null, so callers must handle the absent case. What a missing or wrongly typed
/// property does is decided by those helpers. The array overload without a property name expects
/// the element itself to be the array. The static lambdas capture nothing, so nothing is allocated
/// per call.
/// </summary>
public static class DeviceEchoNotificationMessageJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/> from the specified <see cref="System.Text.Json"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage GetDeviceEchoNotificationMessage(this System.Text.Json.JsonElement element) { return new global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage(element); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/> from the child <see cref="System.Text.Json"/> <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage GetDeviceEchoNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) { return element.GetObject(propertyName, static (element) => GetDeviceEchoNotificationMessage(element)); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/> from the child <see cref="System.Text.Json"/> <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage? TryGetDeviceEchoNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) { return element.TryGetObject(propertyName, static (element) => GetDeviceEchoNotificationMessage(element)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the specified element.
    /// </summary>
    /// <param name="element">The element containing the JSON array.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage> GetDeviceEchoNotificationMessageArray(this System.Text.Json.JsonElement element) { return element.GetObjectArray(static (element) => GetDeviceEchoNotificationMessage(element)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage> GetDeviceEchoNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) { return element.GetObjectArray(propertyName, static (element) => GetDeviceEchoNotificationMessage(element)); }

    /// <summary>
    /// Gets a <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage>? TryGetDeviceEchoNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) { return element.TryGetObjectArray(propertyName, static (element) => GetDeviceEchoNotificationMessage(element)); }
}
#pragma warning restore 219, 112

#nullable restore
