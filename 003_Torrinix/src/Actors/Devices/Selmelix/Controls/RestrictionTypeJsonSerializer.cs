/*
 * Extension methods on JsonElement that read RestrictionType values stored as JSON strings. They
 * cover a single value or a list, taken from the element itself or from a named property. Each
 * method forwards to the generic string-enum helper of the matching shape from Torrinix.Text.Json,
 * with RestrictionType as the type argument.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

public static class RestrictionTypeJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RestrictionType GetRestrictionType (this JsonElement element)
    {
        // Reads the element itself as the enum value; the property-name overloads below read a
        // named child property instead.
        return element.GetStringEnum<RestrictionType>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RestrictionType GetRestrictionType (this JsonElement element, string propertyName)
    {
        return element.GetStringEnum<RestrictionType>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RestrictionType? TryGetRestrictionType (this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnum<RestrictionType>(propertyName);
    }

    /// <summary>
    /// Reads the element itself as an array, turning each entry into a RestrictionType.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RestrictionType> GetRestrictionTypeArray (this JsonElement element)
    {
        return element.GetStringEnumArray<RestrictionType>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RestrictionType> GetRestrictionTypeArray (this JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<RestrictionType>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RestrictionType> TryGetRestrictionTypeArray (this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<RestrictionType>(propertyName)!;
    }
}
