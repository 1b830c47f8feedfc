using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Sites.Residential;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites;

/// <summary>
/// Defines the <see cref="JsonElement"/> deserializer for the <see cref="Site"/> type.
/// </summary>
public static class SiteJsonSerializer
{
    internal static SiteController GetSiteController(this JsonElement element)
    {
        // The "pk" value chooses the concrete controller. Only the residential site is recognised,
        // and any other value, including a missing one, fails.
        return element.GetString("pk") switch
        {
            "Actors/Sites/Residential/ResidentialSite" => element.GetResidentialSiteController(),
            _ => throw new JsonException(message: $"Invalid virtual discriminator: '{element.GetString("pk")}'."),
        };
    }

    /// <summary>
    /// Parses a <see cref="Site"/> from <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public static Site GetSite(this JsonElement element) => element.GetString("pk") switch
    {
        "Actors/Sites/Residential/ResidentialSite" => element.GetResidentialSite(),
        _ => throw new JsonException(message: $"Invalid virtual discriminator: '{element.GetString("pk")}'."),
    };

    /// <summary>
    /// Parses a <see cref="Site"/> from a <paramref name="propertyName"/> in <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="KeyNotFoundException"></exception>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site GetSite(this JsonElement element, string propertyName)
    {
        // The property must be present, and its value is parsed through the discriminator dispatch
        // in GetSite.
        return element.GetObject(propertyName, static x => x.GetSite());
    }

    /// <summary>
    /// Tries to parse a <see cref="Site"/> from a <paramref name="propertyName"/> in <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site? TryGetSite(this JsonElement element, string propertyName)
    {
        // Returns null when the property is absent, but an unknown discriminator still throws.
        return element.TryGetObject(propertyName, static x => x.GetSite());
    }

    /// <summary>
    /// Parses an array of <see cref="Site"/>s from <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site> GetSiteArray(this JsonElement element)
    {
        // Each item is dispatched on its own discriminator, so one array may mix site kinds.
        return element.GetObjectArray(static x => x.GetSite());
    }

    /// <summary>
    /// Parses an array of <see cref="Site"/>s from a <paramref name="propertyName"/> in <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="KeyNotFoundException"></exception>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site> GetSiteArray(this JsonElement element, string propertyName)
    {
        // The property must be present, and each array item is parsed through GetSite.
        return element.GetObjectArray(propertyName, static x => x.GetSite());
    }

    /// <summary>
    /// Tries to parse an array of <see cref="Site"/>s from a <paramref name="propertyName"/> in <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to be parsed.</param>
    /// <param name="propertyName">The name of that property to be parsed.</param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site>? TryGetSiteArray(this JsonElement element, string propertyName)
    {
        // Returns null when the property is absent; any item that is present but invalid still
        // throws.
        return element.TryGetObjectArray(propertyName, static x => x.GetSite());
    }
}
