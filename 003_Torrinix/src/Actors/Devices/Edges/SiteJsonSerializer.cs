using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// Provides extension methods for JSON deserialization of <see cref="Site"/> objects.
/// </summary>
public static class SiteJsonSerializer
{
    /// <summary>
    /// Deserializes a <see cref="Site"/> from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <returns>The deserialized <see cref="Site"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site GetSite(this JsonElement element) => new(element);

    /// <summary>
    /// Deserializes a <see cref="Site"/> from a named property within a JSON element.
    /// </summary>
    /// <param name="element">The parent JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="Site"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site GetSite(this JsonElement element,
        string propertyName) => element.GetObject(propertyName, GetSite);

    /// <summary>
    /// Tries to deserialize a <see cref="Site"/> from a named property within a JSON element.
    /// </summary>
    /// <param name="element">The parent JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to deserialize.</param>
    /// <returns>The deserialized <see cref="Site"/> object, or null if the property is not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site? TryGetSite(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetSite);

    /// <summary>
    /// Deserializes an array of <see cref="Site"/> objects from a JSON element.
    /// </summary>
    /// <param name="element">The JSON element containing the array.</param>
    /// <returns>A read-only array of deserialized <see cref="Site"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site> GetSiteArray(this JsonElement element) => element.GetObjectArray(GetSite);

    /// <summary>
    /// Deserializes an array of <see cref="Site"/> objects from a named property within a JSON element.
    /// </summary>
    /// <param name="element">The parent JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property containing the array.</param>
    /// <returns>A read-only array of deserialized <see cref="Site"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site> GetSiteArray(this JsonElement element,
        string propertyName) => element.GetObjectArray(propertyName, GetSite);

    /// <summary>
    /// Tries to deserialize an array of <see cref="Site"/> objects from a named property within a JSON element.
    /// </summary>
    /// <param name="element">The parent JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property containing the array.</param>
    /// <returns>A read-only array of deserialized <see cref="Site"/> objects, or null if the property is not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site>? TryGetSiteArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSite);
}
