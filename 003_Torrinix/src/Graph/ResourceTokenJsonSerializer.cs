/*
 * Extension methods that read ResourceToken records from JsonElement values, one at a time or as
 * lists. GetResourceToken(element) calls the internal JsonElement constructor. The other members
 * pass it as the per-item parser to the Torrinix.Text.Json object and array helpers, which locate
 * the named property or iterate the array.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph;

public static class ResourceTokenJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResourceToken GetResourceToken(this JsonElement element)
    {
        return new(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]

    public static ResourceToken GetResourceToken(this JsonElement element, string propertyName)
    {
        // The method group binds to the single-argument overload, so a nested token is parsed the
        // same way as a top-level one.
        return element.GetObject(propertyName, GetResourceToken);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResourceToken? TryGetResourceToken(this JsonElement element, string propertyName)
    {
        // Unlike GetResourceToken, the result is nullable, and TryGetObject decides when null
        // comes back.
        return element.TryGetObject(propertyName, GetResourceToken);
    }

    /// <summary>
    /// Deserializes a <see cref="JsonElement"/> array into an <see cref="IReadOnlyList{T}">array</see> of <see cref="ResourceToken">ResourceToken</see> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance to parse.</param>
    /// <returns>
    /// A read-only list of <see cref="ResourceToken">ResourceToken</see> objects.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]

    public static IReadOnlyList<ResourceToken> GetResourceTokenArray(this JsonElement element)
    {
        return element.GetObjectArray(GetResourceToken);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResourceToken> GetResourceTokenArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetResourceToken);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResourceToken?>? TryGetResourceTokenArray(this JsonElement element, string propertyName)
    {
        // Both the list and its entries are nullable here, whereas GetResourceTokenArray returns a
        // non-nullable list of non-null tokens.
        return element.TryGetObjectArray(propertyName, GetResourceToken);
    }
}
