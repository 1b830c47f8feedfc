/*
 * Reads BinaryCondition values out of System.Text.Json elements. The single-element overload
 * builds the object straight from the element through its constructor. Every property-name or
 * array overload passes that same overload as the converter to the generic Torrinix.Text.Json
 * helpers, which find the named property or walk the array items. Get variants return non-nullable
 * results, while the Try variants are declared nullable.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Filters 
{
public static class BinaryConditionJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryCondition GetBinaryCondition(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryCondition GetBinaryCondition(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetBinaryCondition);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryCondition? TryGetBinaryCondition(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetBinaryCondition);

    /// <summary>
    /// The null-forgiving operator on the method group only silences a nullability warning when it
    /// is converted to the helper's delegate type; it adds no runtime check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryCondition> GetBinaryConditionArray(this JsonElement element) => element.GetObjectArray(GetBinaryCondition!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryCondition> GetBinaryConditionArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetBinaryCondition!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryCondition>? TryGetBinaryConditionArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetBinaryCondition!);
}

} // end of namespace Torrinix.Filters
