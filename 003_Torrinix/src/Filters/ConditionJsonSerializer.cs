/*
 * Reads Condition objects out of JSON by looking at the "_t" discriminator and handing the element
 * to the reader for that kind: binary, group or OfType. The property and array overloads reuse
 * that dispatch by passing GetCondition as the per-element reader to the generic object and array
 * helpers. Nested conditions inside a grouping therefore parse the same way as top-level ones.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Filters;

public static class ConditionJsonSerializer
{
    public static Condition GetCondition(this JsonElement element)
    {
        // Any other discriminator value throws JsonException, and the message reads "_t" a second
        // time to report the value.
        return ConditionTypeJsonSerializer.GetConditionType(element, "_t") switch
        {
            ConditionType.Binary => element.GetBinaryCondition(),
            ConditionType.Group => element.GetGrouping(),
            ConditionType.OfType => element.GetOfType(),
            _ => throw new JsonException($"Invalid virtual discriminator: '{ConditionTypeJsonSerializer.GetConditionType(element, "_t")}'."),
        };
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Condition GetCondition(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetCondition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Condition TryGetCondition(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetCondition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Condition> GetConditionArray(this JsonElement element)
    {
        return element.GetObjectArray(GetCondition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Condition> GetConditionArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetCondition);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Condition> TryGetConditionArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetCondition);
    }
}
