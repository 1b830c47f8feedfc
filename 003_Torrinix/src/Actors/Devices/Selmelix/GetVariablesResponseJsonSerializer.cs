/*
 * Extension readers that turn a JsonElement into GetVariablesResponse values, one at a time or as
 * lists. Only the element-only overload calls the record's internal JSON constructor. Every other
 * overload passes it as a method-group converter to the shared GetObject, TryGetObject,
 * GetObjectArray or TryGetObjectArray helper, which finds the named property or the array items.
 * The Try forms return nullable results, and the plain forms do not.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class GetVariablesResponseJsonSerializer
{
    /// <summary>
    /// All the other overloads reach the internal constructor through this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesResponse GetGetVariablesResponse(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesResponse GetGetVariablesResponse(this JsonElement element,
        string propertyName)
        => element.GetObject(propertyName, GetGetVariablesResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariablesResponse? TryGetGetVariablesResponse(this JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName, GetGetVariablesResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesResponse> GetGetVariablesResponseArray(
        this JsonElement element)
        => element.GetObjectArray(GetGetVariablesResponse);

    /// <summary>
    /// Same converter as the element-only array overload, but the array is taken from the named
    /// property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesResponse> GetGetVariablesResponseArray(
        this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetGetVariablesResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariablesResponse>? TryGetGetVariablesResponseArray(
        this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetGetVariablesResponse);
}
