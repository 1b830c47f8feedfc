using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// Provides extension methods for JSON deserialization of <see cref="SelmelixGroup"/> objects.
/// </summary>
public static class SelmelixGroupJsonSerializer
{
    /// <summary>
    /// Deserializes a <see cref="SelmelixGroup"/> from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <returns>The deserialized <see cref="SelmelixGroup"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroup GetSelmelixGroup(this JsonElement element) => new(element);

    /// <summary>
    /// Deserializes a <see cref="SelmelixGroup"/> from a named property within a JSON element.
    /// </summary>
    /// <param name="element">The parent JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="SelmelixGroup"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroup GetSelmelixGroup(this JsonElement element,
        string propertyName) => element.GetObject(propertyName, GetSelmelixGroup);

    /// <summary>
    /// Tries to deserialize a <see cref="SelmelixGroup"/> from a named property within a JSON element.
    /// </summary>
    /// <param name="element">The parent JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="SelmelixGroup"/> object, or null if the property is not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGroup? TryGetSelmelixGroup(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSelmelixGroup);

    /// <summary>
    /// Deserializes an array of <see cref="SelmelixGroup"/> objects from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the array.</param>
    /// <returns>A read-only array of deserialized <see cref="SelmelixGroup"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGroup> GetSelmelixGroupArray(this JsonElement element) => element.GetObjectArray(GetSelmelixGroup);

    /// <summary>
    /// Deserializes an array of <see cref="SelmelixGroup"/> objects from a named property within a JSON element.
    /// </summary>
    /// <param name="element">The parent JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property containing the array.</param>
    /// <returns>A read-only array of deserialized <see cref="SelmelixGroup"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGroup> GetSelmelixGroupArray(this JsonElement element,
        string propertyName) => element.GetObjectArray(propertyName, GetSelmelixGroup);

    /// <summary>
    /// Tries to deserialize an array of <see cref="SelmelixGroup"/> objects from a named property within a JSON element.
    /// </summary>
    /// <param name="element">The parent JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property containing the array.</param>
    /// <returns>A read-only array of deserialized <see cref="SelmelixGroup"/> objects, or null if the property is not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGroup>? TryGetSelmelixGroupArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSelmelixGroup);
}
