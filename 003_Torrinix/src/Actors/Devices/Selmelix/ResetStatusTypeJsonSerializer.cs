/*
 * Exposes ResetStatusType reading on System.Text.Json elements as extension methods that bind the
 * enum type onto generic string-enum helpers from Torrinix.Text.Json. Each read has two overloads:
 * one works on the receiver element and one on a named property, and arrays come back as read-only
 * lists.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class ResetStatusTypeJsonSerializer
    {
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ResetStatusType GetResetStatusType(this JsonElement element)
{
    return element.GetStringEnum<ResetStatusType>();
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ResetStatusType GetResetStatusType(this JsonElement element, string propertyName)
{
    return element.GetStringEnum<ResetStatusType>(propertyName);
}

/// <summary>
/// This overload's nullable return lets the helper report no value with null, which the Get
/// overload's non-nullable ResetStatusType cannot do.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ResetStatusType? TryGetResetStatusType(this JsonElement element, string propertyName)
{
    return element.TryGetStringEnum<ResetStatusType>(propertyName);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ResetStatusType> GetResetStatusTypeArray(this JsonElement element)
{
    return element.GetStringEnumArray<ResetStatusType>();
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ResetStatusType> GetResetStatusTypeArray(this JsonElement element, string propertyName)
{
    return element.GetStringEnumArray<ResetStatusType>(propertyName);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ResetStatusType> TryGetResetStatusTypeArray(this JsonElement element, string propertyName)
{
    return element.TryGetStringEnumArray<ResetStatusType>(propertyName);
}
    }
}
