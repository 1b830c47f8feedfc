using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Static extension methods that read DigitalTwinStateRequest values from System.Text.Json
/// elements. The element-only overload calls the internal JSON constructor, which leaves Name null
/// when "name" is missing. The other overloads pass that reader as a delegate to the generic
/// GetObject, TryGetObject and array helpers, which decide how missing properties and non-array
/// values are handled. The Try variants are declared nullable and document a null result when the
/// named property is not found.
/// </summary>
public static class DigitalTwinStateRequestJsonSerializer
{
    /// <summary>
    /// Reads an <see cref="DigitalTwinStateRequest"/> from the provided element.
    /// </summary>
    /// <param name="element">The element to read.</param>
    /// <returns>An instance of the <see cref="DigitalTwinStateRequest"/> read from the provided JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinStateRequest GetDigitalTwinStateRequest(this JsonElement element) =>
        new(element);

    /// <summary>
    /// Reads an <see cref="DigitalTwinStateRequest"/> from the provided element.
    /// </summary>
    /// <param name="element">The element to read.</param>
    /// <param name="propertyName">The parent property name.</param>
    /// <returns>An instance of the <see cref="DigitalTwinStateRequest"/> read from the provided JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinStateRequest GetDigitalTwinStateRequest(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetDigitalTwinStateRequest);

    /// <summary>
    /// Attempts to retrieve an <see cref="DigitalTwinStateRequest"/> from the JSON element with the matching property name.
    /// </summary>
    /// <param name="element">The element to read.</param>
    /// <param name="propertyName">The parent property name.</param>
    /// <returns>An instance of the requested <see cref="DigitalTwinStateRequest"/> or null if no element was found with the requested property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinStateRequest? TryGetDigitalTwinStateRequest(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetDigitalTwinStateRequest);

    /// <summary>
    /// Gets an array of <see cref="IReadOnlyList{DigitalTwinStateRequest}"/> from the resulting JSON.
    /// </summary>
    /// <inheritdoc cref="GetDigitalTwinStateRequest(JsonElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DigitalTwinStateRequest> GetDigitalTwinStateRequestArray(this JsonElement element) =>
        element.GetObjectArray(GetDigitalTwinStateRequest);

    /// <summary>
    /// Gets an array of <see cref="IReadOnlyList{DigitalTwinStateRequest}"/> from the resulting JSON.
    /// </summary>
    /// <inheritdoc cref="GetDigitalTwinStateRequest(JsonElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DigitalTwinStateRequest> GetDigitalTwinStateRequestArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetDigitalTwinStateRequest);

    /// <summary>
    /// Attempts to get an array of <see cref="IReadOnlyList{DigitalTwinStateRequest}"/> from the resulting JSOn.
    /// </summary>
    /// <inheritdoc cref="TryGetDigitalTwinStateRequest(JsonElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DigitalTwinStateRequest>? TryGetDigitalTwinStateRequestArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetDigitalTwinStateRequest);
}
