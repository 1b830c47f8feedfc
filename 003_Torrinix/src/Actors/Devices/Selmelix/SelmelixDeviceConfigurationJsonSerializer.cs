/*
 * The element-only overload calls the SelmelixDeviceConfiguration JSON constructor directly. Each
 * remaining overload reuses it as a method-group converter for one of the shared GetObject,
 * TryGetObject, GetObjectArray or TryGetObjectArray helpers. A Try variant differs from its plain
 * twin only in the helper it calls and its nullable return type. Single-value and list readers
 * therefore build every item the same way, whether it is read from the element itself or from a
 * named property.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension readers that turn JSON elements into SelmelixDeviceConfiguration values, single or as
/// arrays.
/// </summary>
public static class SelmelixDeviceConfigurationJsonSerializer
{
    /// <summary>
    /// All other overloads in this class end up here for each value they produce.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceConfiguration GetSelmelixDeviceConfiguration(this JsonElement element)
        => new(element);

    /// <summary>
    /// Reads the named property and converts it with the element-only overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceConfiguration GetSelmelixDeviceConfiguration(this JsonElement element,
        string propertyName)
        => element.GetObject(propertyName, GetSelmelixDeviceConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceConfiguration? TryGetSelmelixDeviceConfiguration(this JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixDeviceConfiguration);

    /// <summary>
    /// Treats the element itself as the array and converts each item with the element-only
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceConfiguration> GetSelmelixDeviceConfigurationArray(
        this JsonElement element)
        => element.GetObjectArray(GetSelmelixDeviceConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceConfiguration> GetSelmelixDeviceConfigurationArray(
        this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixDeviceConfiguration);

    /// <summary>
    /// Nullable form of the named-property array reader, using the same converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceConfiguration>? TryGetSelmelixDeviceConfigurationArray(
        this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixDeviceConfiguration);
}
