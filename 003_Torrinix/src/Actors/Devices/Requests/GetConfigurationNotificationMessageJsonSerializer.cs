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
/// JSON readers for GetConfigurationNotificationMessage that build each instance through the
/// internal constructor, which reads only base members. The Get forms use GetObject or
/// GetObjectArray, and the TryGet forms use TryGetObject or TryGetObjectArray with a nullable
/// return, so callers must check for null. Behaviour on a missing property, a null value or a
/// non-object value depends on those shared helpers. Array items are each read with the same
/// single-element reader, so one item that fails to read affects the whole array read. The static
/// lambdas avoid allocating a closure per call.
/// </summary>
public static class GetConfigurationNotificationMessageJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/> from the specified <see cref="System.Text.Json"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage GetGetConfigurationNotificationMessage(this System.Text.Json.JsonElement element) { return new global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage(element); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/> from the child <see cref="System.Text.Json"/> <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage GetGetConfigurationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) { return element.GetObject(propertyName, static (element) => GetGetConfigurationNotificationMessage(element)); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/> from the child <see cref="System.Text.Json"/> <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage? TryGetGetConfigurationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) { return element.TryGetObject(propertyName, static (element) => GetGetConfigurationNotificationMessage(element)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the specified element.
    /// </summary>
    /// <param name="element">The element containing the JSON array.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage> GetGetConfigurationNotificationMessageArray(this System.Text.Json.JsonElement element) { return element.GetObjectArray(static (element) => GetGetConfigurationNotificationMessage(element)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage> GetGetConfigurationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) { return element.GetObjectArray(propertyName, static (element) => GetGetConfigurationNotificationMessage(element)); }

    /// <summary>
    /// Gets a <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage>? TryGetGetConfigurationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) { return element.TryGetObjectArray(propertyName, static (element) => GetGetConfigurationNotificationMessage(element)); }
}
#pragma warning restore 219, 112

#nullable restore
