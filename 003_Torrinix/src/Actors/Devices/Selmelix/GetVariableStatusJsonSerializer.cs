/*
 * Exposes reading of GetVariableStatus values from System.Text.Json elements as extension methods.
 * Each one forwards in a single line to a generic string-enum helper with the enum type fixed, so
 * callers pass no type argument.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class GetVariableStatusJsonSerializer
{
    /// <summary>
    /// Converts the given element itself, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableStatus GetGetVariableStatus(this JsonElement element)
        => element.GetStringEnum<GetVariableStatus>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableStatus GetGetVariableStatus(this JsonElement element, string propertyName)
        => element.GetStringEnum<GetVariableStatus>(propertyName);

    /// <summary>
    /// The Try form returns a nullable enum, unlike the Get form with the same arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableStatus? TryGetGetVariableStatus(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<GetVariableStatus>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableStatus> GetGetVariableStatusArray(this JsonElement element)
        => element.GetStringEnumArray<GetVariableStatus>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableStatus> GetGetVariableStatusArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<GetVariableStatus>(propertyName);

    /// <summary>
    /// Returns a non-nullable list, unlike the single-value Try form, so what it yields for an
    /// absent property is decided by the shared helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableStatus> TryGetGetVariableStatusArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<GetVariableStatus>(propertyName);
}
