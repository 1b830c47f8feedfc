/*
 * Extension methods that read the Features enum out of JSON elements. Each one forwards to the
 * shared generic string-enum helpers with Features as the type argument, so parsing rules and
 * error behaviour come from those helpers. The overloads cover the element itself, a named
 * property, and arrays of either.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
namespace Torrinix.Principals.Users;

public static class FeaturesJsonSerializer
{
    /// <summary>
    /// Reads the element itself, not a property of it, as a single Features value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Features GetFeatures(this JsonElement element) => element.GetStringEnum<Features>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Features GetFeatures(this JsonElement element, string propertyName) =>
        element.GetStringEnum<Features>(propertyName);

    /// <summary>
    /// The nullable return type lets the helper report a missing property without throwing, unlike
    /// GetFeatures.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Features? TryGetFeatures(this JsonElement element, string propertyName) =>
        element.TryGetStringEnum<Features>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Features> GetFeaturesArray(this JsonElement element) =>
        element.GetStringEnumArray<Features>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Features> GetFeaturesArray(this JsonElement element, string propertyName) =>
        element.GetStringEnumArray<Features>(propertyName);

    /// <summary>
    /// This array form returns a non-nullable list type, unlike TryGetFeatures. What it gives for
    /// an absent property is decided by TryGetStringEnumArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Features> TryGetFeaturesArray(this JsonElement element, string propertyName) =>
        element.TryGetStringEnumArray<Features>(propertyName);
}
