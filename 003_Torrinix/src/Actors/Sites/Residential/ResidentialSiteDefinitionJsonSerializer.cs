/*
 * Reads ResidentialSiteDefinition values from JSON as a single object, a named property or an
 * array. The overload without a name is the per-object reader, and every other overload passes it
 * as a delegate to the Torrinix.Text.Json helpers, which find the property or walk the array.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Sites.Residential;

/// <summary>
/// JSON extension readers for definitions. A Get method parses a required value and a TryGet method
/// returns null when the value is absent; the exact failure behaviour is that of the
/// Torrinix.Text.Json helpers.
/// </summary>
public static class ResidentialSiteDefinitionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteDefinition GetResidentialSiteDefinition(this JsonElement element)
    {
        // The element must already be the definition object itself, not a parent that holds it.
        return new ResidentialSiteDefinition(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteDefinition GetResidentialSiteDefinition(this JsonElement element, string propertyName)
    {
        // The helper finds propertyName on this element and hands its value to the single-object
        // overload above.
        return element.GetObject(propertyName, GetResidentialSiteDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteDefinition? TryGetResidentialSiteDefinition(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetResidentialSiteDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteDefinition> GetResidentialSiteDefinitionArray(this JsonElement element)
    {
        // Each array item is parsed by the single-object overload.
        return element.GetObjectArray(GetResidentialSiteDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteDefinition> GetResidentialSiteDefinitionArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetResidentialSiteDefinition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteDefinition>? TryGetResidentialSiteDefinitionArray(this JsonElement element, string propertyName)
    {
        // This follows the same TryGet convention, applied to an array-valued property.
        return element.TryGetObjectArray(propertyName, GetResidentialSiteDefinition);
    }
}
