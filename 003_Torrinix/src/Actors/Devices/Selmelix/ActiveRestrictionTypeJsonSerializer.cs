/*
 * Extension readers that turn a JsonElement into ActiveRestrictionType values, singly or as lists,
 * either from the element itself or from a named property of it. Each one hands the same static
 * lambda, which calls the JsonElement constructor of ActiveRestrictionType, to a shared helper
 * from Torrinix.Text.Json that does the property lookup and the array walk.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class ActiveRestrictionTypeJsonSerializer
{
    /// <summary>
    /// Reads the element itself with no property lookup, so the caller must already hold the
    /// object's own element, not its parent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveRestrictionType GetActiveRestrictionType(this JsonElement element)
        => new ActiveRestrictionType(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveRestrictionType GetActiveRestrictionType(this JsonElement element, string propertyName)
        => element.GetObject<ActiveRestrictionType>(propertyName, static el => new ActiveRestrictionType(el));

    /// <summary>
    /// The nullable return type lets the helper hand back null instead of a value, so callers must
    /// check before use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActiveRestrictionType? TryGetActiveRestrictionType(
        this JsonElement element,
        string propertyName)
            => element.TryGetObject<ActiveRestrictionType>(propertyName, static el => new ActiveRestrictionType(el));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveRestrictionType> GetActiveRestrictionTypeArray(this JsonElement element)
        => element.GetObjectArray<ActiveRestrictionType>(static el => new ActiveRestrictionType(el));

    /// <summary>
    /// Applies the same factory as the single reader to each array item found under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveRestrictionType> GetActiveRestrictionTypeArray(
        this JsonElement element,
        string propertyName)
            => element.GetObjectArray<ActiveRestrictionType>(propertyName, static el => new ActiveRestrictionType(el));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActiveRestrictionType>? TryGetActiveRestrictionTypeArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<ActiveRestrictionType>(propertyName, static el => new ActiveRestrictionType(el));
}
