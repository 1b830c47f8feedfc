/*
 * Exposes ChargingPriority reading on System.Text.Json elements as extension methods, each
 * forwarding to a generic string-enum helper from Torrinix.Text.Json with the enum type fixed, so
 * callers never name the type argument. The overloads pair up by shape: without a property name
 * they read the element itself, with one they read a named member, and the Try forms differ from
 * the Get forms in their return type.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class ChargingPriorityJsonSerializer
    {
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ChargingPriority GetChargingPriority(this JsonElement element)
{
    return element.GetStringEnum<ChargingPriority>();
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ChargingPriority GetChargingPriority(this JsonElement element, string propertyName)
{
    return element.GetStringEnum<ChargingPriority>(propertyName);
}

/// <summary>
/// Returns ChargingPriority? rather than ChargingPriority, so unlike the Get overload above the
/// helper can hand back null instead of an enum member.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ChargingPriority? TryGetChargingPriority(this JsonElement element, string propertyName)
{
    return element.TryGetStringEnum<ChargingPriority>(propertyName);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ChargingPriority> GetChargingPriorityArray(this JsonElement element)
{
    return element.GetStringEnumArray<ChargingPriority>();
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ChargingPriority> GetChargingPriorityArray(this JsonElement element, string propertyName)
{
    return element.GetStringEnumArray<ChargingPriority>(propertyName);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ChargingPriority> TryGetChargingPriorityArray(this JsonElement element, string propertyName)
{
    return element.TryGetStringEnumArray<ChargingPriority>(propertyName);
}
    }
}
