using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Class HesApplicationInstallationJsonSerializer.
/// </summary>
public static class HesApplicationInstallationJsonSerializer
{
    /// <summary>
    /// Gets the application installation.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <returns>HesApplicationInstallation.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation GetHesApplicationInstallation(this JsonElement element) => new(element);
    /// <summary>
    /// Gets the <see cref="HesApplicationInstallation" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>HesApplicationInstallation.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation GetHesApplicationInstallation(this JsonElement element, string propertyName) => element.GetObject(propertyName, static (jsonElement) => new HesApplicationInstallation(jsonElement));

    /// <summary>
    /// Gets the <see cref="HesApplicationInstallation" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>HesApplicationInstallation or <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation? TryGetHesApplicationInstallation(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static (jsonElement) => new HesApplicationInstallation(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationInstallation" /> from the specified <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>An array of HesApplicationInstallation.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallation> GetHesApplicationInstallationArray(this JsonElement element) => element.GetObjectArray(static (jsonElement) => new HesApplicationInstallation(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationInstallation" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">Name of the JSON property.</param>
    /// <returns>An array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallation> GetHesApplicationInstallationArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static (jsonElement) => new HesApplicationInstallation(jsonElement));

    /// <summary>
    /// Gets an array of <see cref="HesApplicationInstallation" /> from the specified element and property name.
    /// </summary>
    /// <param name="element">The json element.</param>
    /// <param name="propertyName">Name of the JSON property.</param>
    /// <returns>An array or <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallation>? TryGetHesApplicationInstallationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static (jsonElement) => new HesApplicationInstallation(jsonElement));
}
