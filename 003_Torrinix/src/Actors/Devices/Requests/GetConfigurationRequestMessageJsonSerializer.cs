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
/// Extension methods that read GetConfigurationRequestMessage from JSON, each building it through
/// the internal JSON constructor. The Get forms go to GetObject or GetObjectArray, and the TryGet
/// forms go to TryGetObject or TryGetObjectArray and return a nullable result, so the caller must
/// handle null. How a missing or null property behaves in each form depends on those helpers. The
/// array forms use the same single-element reader for each item, so every item is read by the same
/// rule as a lone message. The static lambdas capture nothing, so no closure is allocated on each
/// call.
/// </summary>
public static class GetConfigurationRequestMessageJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/> from the specified <see cref="System.Text.Json"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage GetGetConfigurationRequestMessage(this System.Text.Json.JsonElement element) { return new global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage(element); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/> from the child <see cref="System.Text.Json"/> <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage GetGetConfigurationRequestMessage(this System.Text.Json.JsonElement element, string propertyName) { return element.GetObject(propertyName, static (element) => GetGetConfigurationRequestMessage(element)); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/> from the child <see cref="System.Text.Json"/> <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage? TryGetGetConfigurationRequestMessage(this System.Text.Json.JsonElement element, string propertyName) { return element.TryGetObject(propertyName, static (element) => GetGetConfigurationRequestMessage(element)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the specified element.
    /// </summary>
    /// <param name="element">The element containing the JSON array.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage> GetGetConfigurationRequestMessageArray(this System.Text.Json.JsonElement element) { return element.GetObjectArray(static (element) => GetGetConfigurationRequestMessage(element)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage> GetGetConfigurationRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) { return element.GetObjectArray(propertyName, static (element) => GetGetConfigurationRequestMessage(element)); }

    /// <summary>
    /// Gets a <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The array of <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage>? TryGetGetConfigurationRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) { return element.TryGetObjectArray(propertyName, static (element) => GetGetConfigurationRequestMessage(element)); }
}
#pragma warning restore 219, 112

#nullable restore
