using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Class HesApplicationVersionDependantJsonSerializer.
/// </summary>
public static class HesApplicationVersionDependantJsonSerializer
{
    /// <summary>
    /// Gets the application version dependant.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <returns>HesApplicationVersionDependant.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependant GetHesApplicationVersionDependant(this JsonElement element) => new(element);
    /// <summary>
    /// Gets the <see cref="HesApplicationVersionDependant" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>HesApplicationVersionDependant.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependant GetHesApplicationVersionDependant(this JsonElement element, string propertyName) => element.GetObject(propertyName, static (jsonElement) => new HesApplicationVersionDependant(jsonElement));

    /// <summary>
    /// Gets the <see cref="HesApplicationVersionDependant" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>HesApplicationVersionDependant or <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersionDependant? TryGetHesApplicationVersionDependant(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static (jsonElement) => new HesApplicationVersionDependant(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationVersionDependant" /> from the specified <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>An array of HesApplicationVersionDependant.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersionDependant> GetHesApplicationVersionDependantArray(this JsonElement element) => element.GetObjectArray(static (jsonElement) => new HesApplicationVersionDependant(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationVersionDependant" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">Name of the JSON property.</param>
    /// <returns>An array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersionDependant> GetHesApplicationVersionDependantArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static (jsonElement) => new HesApplicationVersionDependant(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationVersionDependant" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">Name of the JSON property.</param>
    /// <returns>An array or <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersionDependant>? TryGetHesApplicationVersionDependantArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static (jsonElement) => new HesApplicationVersionDependant(jsonElement));
}
