/*
 * Reads OfType values from System.Text.Json elements. The element-only overload constructs OfType
 * from the element. The property-name and array overloads reuse it as the converter for the
 * generic GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers. Try variants are
 * declared nullable, and the null-forgiving operator on the array converters only quiets
 * nullability warnings in the delegate conversion.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Filters 
{
public static class OfTypeJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OfType GetOfType(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OfType GetOfType(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetOfType);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OfType? TryGetOfType(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetOfType);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OfType> GetOfTypeArray(this JsonElement element) => element.GetObjectArray(GetOfType!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OfType> GetOfTypeArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetOfType!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OfType>? TryGetOfTypeArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetOfType!);
}

} // end of namespace Torrinix.Filters
