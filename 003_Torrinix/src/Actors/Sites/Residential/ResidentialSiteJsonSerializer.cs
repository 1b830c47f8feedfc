/*
 * Reads ResidentialSite values from JSON, and also the internal ResidentialSiteController,
 * following the same pattern as the definition serializer. GetResidentialSite and
 * GetResidentialSiteController also act as the allocators that ResidentialSiteController's request
 * types use to turn responses into records.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Sites.Residential;

/// <summary>
/// Extension class to serialize <see cref="ResidentialSite"/>.
/// </summary>
public static class ResidentialSiteJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSite GetResidentialSite(this JsonElement element)
    {
        // The element must be the site object itself; all field parsing happens in Site.
        return new ResidentialSite(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSite GetResidentialSite(this JsonElement element, string propertyName)
    {
        // The helper looks up propertyName and parses its value with the overload above.
        return element.GetObject(propertyName, GetResidentialSite);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSite? TryGetResidentialSite(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetResidentialSite);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSite> GetResidentialSiteArray(this JsonElement element)
    {
        // Each array item is parsed with the single-object overload.
        return element.GetObjectArray(GetResidentialSite);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSite> GetResidentialSiteArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetResidentialSite);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSite>? TryGetResidentialSiteArray(this JsonElement element, string propertyName)
    {
        // This is the TryGet array form for a named property.
        return element.TryGetObjectArray(propertyName, GetResidentialSite);
    }

    /// <summary>
    /// This is internal because the controller type can only be built inside the assembly;
    /// RequestBuilder.Controller uses it as its allocator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static ResidentialSiteController GetResidentialSiteController(this JsonElement element)
    {
        return new ResidentialSiteController(element);
    }
}
