using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Class HesApplicationVersionDependencyJsonSerializer.
/// </summary>
public static class HesApplicationVersionDependencyJsonSerializer
{
    /// <summary>
    /// Gets the application version dependency.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <returns>HesApplicationVersionDependency.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependency GetHesApplicationVersionDependency(this JsonElement element) => new(element);
    /// <summary>
    /// Gets the <see cref="HesApplicationVersionDependency" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>HesApplicationVersionDependency.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependency GetHesApplicationVersionDependency(this JsonElement element, string propertyName) => element.GetObject(propertyName, static (jsonElement) => new HesApplicationVersionDependency(jsonElement));

    /// <summary>
    /// Gets the <see cref="HesApplicationVersionDependency" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>HesApplicationVersionDependency or <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependency? TryGetHesApplicationVersionDependency(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static (jsonElement) => new HesApplicationVersionDependency(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationVersionDependency" /> from the specified <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>An array of HesApplicationVersionDependency.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersionDependency> GetHesApplicationVersionDependencyArray(this JsonElement element) => element.GetObjectArray(static (jsonElement) => new HesApplicationVersionDependency(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationVersionDependency" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">Name of the JSON property.</param>
    /// <returns>An array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersionDependency> GetHesApplicationVersionDependencyArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static (jsonElement) => new HesApplicationVersionDependency(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationVersionDependency" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">Name of the JSON property.</param>
    /// <returns>An array or <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersionDependency>? TryGetHesApplicationVersionDependencyArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static (jsonElement) => new HesApplicationVersionDependency(jsonElement));
}
