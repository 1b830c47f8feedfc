using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Static extension methods that read SetConfigurationRequest values from System.Text.Json
/// elements. The element-only overload calls the internal JSON constructor directly, and every
/// other overload passes it as a delegate to the generic GetObject, TryGetObject and array helpers.
/// Those helpers decide how a missing property or a non-array value is treated, so the behaviour on
/// absent or malformed input follows them rather than this class. The Try variants are declared
/// nullable and document a null result when the named property is not found.
/// </summary>
public static class SetConfigurationRequestJsonSerializer
{
    /// <summary>
    /// Reads an <see cref="SetConfigurationRequest"/> from the provided element.
    /// </summary>
    /// <param name="element">The element to read.</param>
    /// <returns>An instance of the <see cref="SetConfigurationRequest"/> read from the provided JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequest GetSetConfigurationRequest(this JsonElement element) =>
        new(element);

    /// <summary>
    /// Reads an <see cref="SetConfigurationRequest"/> from the provided element.
    /// </summary>
    /// <param name="element">The element to read.</param>
    /// <param name="propertyName">The parent property name.</param>
    /// <returns>An instance of the <see cref="SetConfigurationRequest"/> read from the provided JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequest GetSetConfigurationRequest(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetSetConfigurationRequest);

    /// <summary>
    /// Attempts to retrieve an <see cref="SetConfigurationRequest"/> from the JSON element with the matching property name.
    /// </summary>
    /// <param name="element">The element to read.</param>
    /// <param name="propertyName">The parent property name.</param>
    /// <returns>An instance of the requested <see cref="SetConfigurationRequest"/> or null if no element was found with the requested property name.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationRequest? TryGetSetConfigurationRequest(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSetConfigurationRequest);

    /// <summary>
    /// Gets an array of <see cref="IReadOnlyList{SetConfigurationRequest}"/> from the resulting JSON.
    /// </summary>
    /// <inheritdoc cref="GetSetConfigurationRequest(JsonElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetConfigurationRequest> GetSetConfigurationRequestArray(this JsonElement element) =>
        element.GetObjectArray(GetSetConfigurationRequest);

    /// <summary>
    /// Gets an array of <see cref="IReadOnlyList{SetConfigurationRequest}"/> from the resulting JSON.
    /// </summary>
    /// <inheritdoc cref="GetSetConfigurationRequest(JsonElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetConfigurationRequest> GetSetConfigurationRequestArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSetConfigurationRequest);

    /// <summary>
    /// Attempts to get an array of <see cref="IReadOnlyList{SetConfigurationRequest}"/> from the resulting JSOn.
    /// </summary>
    /// <inheritdoc cref="TryGetSetConfigurationRequest(JsonElement, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetConfigurationRequest>? TryGetSetConfigurationRequestArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSetConfigurationRequest);
}
