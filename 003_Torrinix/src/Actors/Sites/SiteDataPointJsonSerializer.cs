using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites;

/// <summary>
/// Defines the <see cref="JsonElement"/> deserializer for the <see cref="SiteDataPoint"/> type.
/// </summary>
public static class SiteDataPointJsonSerializer
{
    /// <summary>
    /// Parses an object from <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDataPoint GetSiteDataPoint(this JsonElement element)
    {
        // Each call constructs a new SiteDataPoint from the element, so repeated calls yield
        // separate but equal instances.
        return new SiteDataPoint(element);
    }

    /// <summary>
    /// Parses an object from a <paramref name="propertyName"/> in <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="KeyNotFoundException"></exception>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDataPoint GetSiteDataPoint(this JsonElement element, string propertyName)
    {
        // The property must be present, or a KeyNotFoundException is thrown; the nested value is
        // parsed by the single-element overload above.
        return element.GetObject(propertyName, static x => x.GetSiteDataPoint());
    }

    /// <summary>
    /// Tries to parse an object from a <paramref name="propertyName"/> in <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SiteDataPoint? TryGetSiteDataPoint(this JsonElement element, string propertyName)
    {
        // Returns null when the property is absent, where the required variant throws; a present
        // but malformed value still raises a JsonException.
        return element.TryGetObject(propertyName, static x => x.GetSiteDataPoint());
    }

    /// <summary>
    /// Parses an array of objects from <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDataPoint> GetSiteDataPointArray(this JsonElement element)
    {
        // Each array item is parsed through the same single-element overload, so one bad item
        // fails the whole array.
        return element.GetObjectArray(static x => x.GetSiteDataPoint());
    }

    /// <summary>
    /// Parses an array of objects from a <paramref name="propertyName"/> in <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="KeyNotFoundException"></exception>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDataPoint> GetSiteDataPointArray(this JsonElement element, string propertyName)
    {
        // The property must be present and must hold an array whose items are each parsed as a
        // SiteDataPoint.
        return element.GetObjectArray(propertyName, static x => x.GetSiteDataPoint());
    }

    /// <summary>
    /// Tries to parse an array of objects from a <paramref name="propertyName"/> in <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SiteDataPoint>? TryGetSiteDataPointArray(this JsonElement element, string propertyName)
    {
        // Returns null when the property is absent, which callers can tell apart from an empty
        // array.
        return element.TryGetObjectArray(propertyName, static x => x.GetSiteDataPoint());
    }
}
