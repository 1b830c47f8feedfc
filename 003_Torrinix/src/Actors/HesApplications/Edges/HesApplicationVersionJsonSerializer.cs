using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Provides serialization extensions for use with <see cref="System.Text.Json.JsonSerializer"/>
/// methods in the extraction of <see cref="HesApplicationVersion"/> or array of <see cref="HesApplicationVersion"/> types.
/// </summary>
public static class HesApplicationVersionJsonSerializer
{
    /// <summary>
    /// Extracts a <see cref="HesApplicationVersion"/> instance from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type instance that might contain a <see cref="HesApplicationVersion"/> instance.</param>
    /// <returns>A <see cref="HesApplicationVersion"/> instance, or null parameter.</returns>
    /// <remarks>Uses the JsonElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion? GetHesApplicationVersion(this JsonElement element) => new HesApplicationVersion(element);

    /// <summary>
    /// Extracts a <see cref="HesApplicationVersion"/> instance from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type instance that might contain a <see cref="HesApplicationVersion"/> instance.</param>
    /// <param name="propertyName">The case-sensitive name of the property to look for.</param>
    /// <returns>A <see cref="HesApplicationVersion"/> instance, or null parameter.</returns>
    /// <remarks>Uses the JsonElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion? GetHesApplicationVersion(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetHesApplicationVersion);

    /// <summary>
    /// Extracts a <see cref="HesApplicationVersion"/> instance from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type instance that might contain a <see cref="HesApplicationVersion"/> instance.</param>
    /// <param name="propertyName">The case-sensitive name of the property to look for.</param>
    /// <returns>A <see cref="HesApplicationVersion"/> instance, or null parameter.</returns>
    /// <remarks>Uses the JsonElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion? TryGetHesApplicationVersion(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetHesApplicationVersion);

    /// <summary>
    /// Extracts an array of <see cref="HesApplicationVersion"/> instances from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type parameter to try and extract one or more member instances from.</param>
    /// <returns>A <see cref="IReadOnlyList{HesApplicationVersion}"/> instance, or null parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersion>? GetHesApplicationVersionArray(this JsonElement element) => element.GetObjectArray(GetHesApplicationVersion!);

    /// <summary>
    /// Extracts an array of <see cref="HesApplicationVersion"/> instances from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type parameter to try and extract one or more member instances from.</param>
    /// <param name="propertyName">The case-sensitive name of the property to look for.</param>
    /// <returns>A <see cref="IReadOnlyList{HesApplicationVersion}"/> instance, or null parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersion>? GetHesApplicationVersionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetHesApplicationVersion!);

    /// <summary>
    /// Extracts an array of <see cref="HesApplicationVersion"/> instances from a parent <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The parent <see cref="JsonElement"/> reference type instance that might contain one or more <see cref="HesApplicationVersion"/> instances.</param>
    /// <param name="propertyName">The case-sensitive name of the property to look for.</param>
    /// <returns>A <see cref="IReadOnlyList{HesApplicationVersion}"/> instance, or null parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersion>? TryGetHesApplicationVersionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetHesApplicationVersion!);
}
