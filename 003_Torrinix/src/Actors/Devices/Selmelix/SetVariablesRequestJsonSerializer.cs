/*
 * Extension methods that turn a JsonElement into SetVariablesRequest instances by passing that
 * type's JSON constructor to the generic object and array helpers. Without a property name, the
 * element itself is read as the object or array; with one, the named child is read. The Try
 * variants return nullable results that callers must check before use.
 */
using Torrinix.Text.Json;
using System.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SetVariablesRequestJsonSerializer
{
    /// <summary>
    /// Calls the constructor directly instead of going through a helper, so the element is parsed
    /// as given with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesRequest GetSetVariablesRequest(this JsonElement element)
        => new SetVariablesRequest(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesRequest GetSetVariablesRequest(this JsonElement element, string propertyName)
        => element.GetObject<SetVariablesRequest>(propertyName, static e => new SetVariablesRequest(e));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesRequest? TryGetSetVariablesRequest(this JsonElement element, string propertyName)
        => element.TryGetObject<SetVariablesRequest>(propertyName, static e => new SetVariablesRequest(e));

    /// <summary>
    /// Reads the element itself as an array and converts each item with the JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesRequest> GetSetVariablesRequestArray(this JsonElement element)
        => element.GetObjectArray<SetVariablesRequest>(static e => new SetVariablesRequest(e));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesRequest> GetSetVariablesRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<SetVariablesRequest>(propertyName, static e => new SetVariablesRequest(e));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesRequest>? TryGetSetVariablesRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<SetVariablesRequest>(propertyName, static e => new SetVariablesRequest(e));
}
