using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Serializer for <see cref="Categories"/>.
/// </summary>
public static class CategoriesJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="Categories"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <returns>Returns a <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Categories GetCategories(this JsonElement element) => element.GetStringEnum<Categories>();
    /// <summary>
    /// Gets a <see cref="Categories"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <returns>Returns a <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Categories GetCategories(this JsonElement element, string propertyName) => element.GetStringEnum<Categories>(propertyName);

    /// <summary>
    /// Gets a <see cref="Categories"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <returns>Returns a <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Categories? TryGetCategories(this JsonElement element, string propertyName) => element.TryGetStringEnum<Categories>(propertyName);

    /// <summary>
    /// Gets a collection of <see cref="Categories"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <returns>Returns a collection of <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Categories> GetCategoriesArray(this JsonElement element) => element.GetStringEnumArray<Categories>();
    /// <summary>
    /// Gets a collection of <see cref="Categories"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <returns>Returns a collection of <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Categories> GetCategoriesArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<Categories>(propertyName);

    /// <summary>
    /// Gets a collection of <see cref="Categories"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <returns>Returns a collection of <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Categories>? TryGetCategoriesArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<Categories>(propertyName);
}
