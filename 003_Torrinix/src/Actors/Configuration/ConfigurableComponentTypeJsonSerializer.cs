/*
 * Extension methods that read ConfigurableComponentType values out of System.Text.Json elements.
 * Each one fixes the enum type and hands the work to the matching generic string-enum helper from
 * Torrinix.Text.Json, so parsing rules and failure handling live in those helpers. Single values
 * and lists each come in three forms: from the element itself, from a required named property, and
 * from an optional named property whose result is nullable.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Collections.Generic;

namespace Torrinix.Actors.Configuration;

public static class ConfigurableComponentTypeJsonSerializer
{
    #region Singles
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponentType GetConfigurableComponentType(this JsonElement element)
    {
        // Reads the element's own value as the enum, with no property lookup.
        return element.GetStringEnum<ConfigurableComponentType>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponentType GetConfigurableComponentType(this JsonElement element, string propertyName)
    {
        // The named property is required; a caller that can accept its absence should use
        // TryGetConfigurableComponentType.
        return element.GetStringEnum<ConfigurableComponentType>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableComponentType? TryGetConfigurableComponentType(this JsonElement element, string propertyName)
    {
        // The nullable return lets callers tell an absent property apart from a present value.
        return element.TryGetStringEnum<ConfigurableComponentType>(propertyName);
    }
    #endregion

    #region Arrays
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponentType> GetConfigurableComponentTypeArray(this JsonElement element)
    {
        // The element itself is read as a list of enum strings.
        return element.GetStringEnumArray<ConfigurableComponentType>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponentType> GetConfigurableComponentTypeArray(this JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<ConfigurableComponentType>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableComponentType>? TryGetConfigurableComponentTypeArray(this JsonElement element, string propertyName)
    {
        // Optional list form; the nullable result mirrors the single-value TryGet overload.
        return element.TryGetStringEnumArray<ConfigurableComponentType>(propertyName);
    }
    #endregion
}
