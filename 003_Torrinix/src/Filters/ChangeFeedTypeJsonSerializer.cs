/*
 * Reads ChangeFeedType enum values that are stored as JSON strings, delegating every overload to
 * the GetStringEnum family with ChangeFeedType as the type argument. The element-only overloads
 * parse the element itself, and the property-name overloads look up a named property first. The
 * Try overloads are declared nullable.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Filters 
{
public static class ChangeFeedTypeJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedType GetChangeFeedType(this JsonElement element) => element.GetStringEnum<ChangeFeedType>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedType GetChangeFeedType(this System.Text.Json.JsonElement element, string propertyName) => element.GetStringEnum<ChangeFeedType>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedType? TryGetChangeFeedType(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetStringEnum<ChangeFeedType>(propertyName);

    /// <summary>
    /// The trailing null-forgiving operator lets the helper's result be returned as a non-nullable
    /// list without a compiler warning; it does not check for null at runtime.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedType> GetChangeFeedTypeArray(this JsonElement element) => element.GetStringEnumArray<ChangeFeedType>()!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedType> GetChangeFeedTypeArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetStringEnumArray<ChangeFeedType>(propertyName)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedType>? TryGetChangeFeedTypeArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetStringEnumArray<ChangeFeedType>(propertyName);
}

} // end of namespace Torrinix.Filters
