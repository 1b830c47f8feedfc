/*
 * Reads SetVariablesResponse values out of JsonElement trees. The one-argument
 * GetSetVariablesResponse calls the internal JSON constructor, which reads the "setVariableResult"
 * array. The other methods pass that overload as a delegate to Torrinix.Text.Json helpers that
 * find a named property or iterate an array.
 */
using System.Text.Json;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SetVariablesResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesResponse GetSetVariablesResponse(this JsonElement element) => new SetVariablesResponse(element);

    /// <summary>
    /// For a property name such as "response", GetObject receives that name and the single-argument
    /// overload parses the value. Nesting a response under a property therefore adds no parsing
    /// rules of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesResponse GetSetVariablesResponse(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSetVariablesResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariablesResponse TryGetSetVariablesResponse(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSetVariablesResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesResponse> GetSetVariablesResponseArray(this JsonElement element) => element.GetObjectArray(GetSetVariablesResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesResponse> GetSetVariablesResponseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSetVariablesResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariablesResponse> TryGetSetVariablesResponseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSetVariablesResponse);
}
