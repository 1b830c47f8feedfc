#pragma warning disable // Disable all warnings

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

/// <summary>
/// Provides a collection of extension methods to the <see cref="JsonElement"/>
/// that deserialize <see cref="UninterruptiblePowerSupplyDefinition"/> instances.
/// </summary>
public static class UninterruptiblePowerSupplyDefinitionJsonSerializer
{
    /// <summary>
    /// Get <see cref="UninterruptiblePowerSupplyDefinition"/> from the raw <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyDefinition GetUninterruptiblePowerSupplyDefinition(
        this JsonElement element)
    {
        // This overload is the delegate passed to the property and array lookups below; a change
        // to how one definition is built applies to all of them.
        return new UninterruptiblePowerSupplyDefinition(element);
    }
    /// <summary>
    /// Get <see cref="UninterruptiblePowerSupplyDefinition"/> from the specified <paramref name="propertyName"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyDefinition GetUninterruptiblePowerSupplyDefinition(
        this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetUninterruptiblePowerSupplyDefinition);
    }

    /// <summary>
    /// Try and get <see cref="UninterruptiblePowerSupplyDefinition"/> from the specified <paramref name="propertyName"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyDefinition? TryGetUninterruptiblePowerSupplyDefinition(
        this JsonElement element, string propertyName)
    {
        // Unlike GetUninterruptiblePowerSupplyDefinition with a property name, this can return
        // null, which lets callers treat a missing property as optional.
        return element.TryGetObject(propertyName, GetUninterruptiblePowerSupplyDefinition);
    }

    /// <summary>
    /// Get an array of <see cref="UninterruptiblePowerSupplyDefinition"/> from
    /// the raw <see cref="JsonElement"/> which is expected to be a JSON array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyDefinition> GetUninterruptiblePowerSupplyDefinitionArray(
        this JsonElement element)
    {
        // The element itself must be the JSON array; the property-name overloads below read the
        // array from a child property instead.
        return element.GetObjectArray(GetUninterruptiblePowerSupplyDefinition);
    }

    /// <summary>
    /// Get an array of <see cref="UninterruptiblePowerSupplyDefinition?"/> from
    /// the specified <paramref name="propertyName"/> which is expected to be a JSON array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyDefinition> GetUninterruptiblePowerSupplyDefinitionArray(
        this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetUninterruptiblePowerSupplyDefinition);
    }

    /// <summary>
    /// Try and get an array of <see cref="UninterruptiblePowerSupplyDefinition"/> from
    /// the specified <paramref name="propertyName"/> which is expected to be a JSON array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyDefinition>? TryGetUninterruptiblePowerSupplyDefinitionArray(
        this JsonElement element, string propertyName)
    {
        // The list as a whole may be null here, which separates a missing property from an empty
        // array.
        return element.TryGetObjectArray(propertyName, GetUninterruptiblePowerSupplyDefinition);
    }
}
