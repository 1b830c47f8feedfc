/*
 * Extension methods on JsonElement that build SetVariableResult objects. The single-element
 * overload passes the element straight to the SetVariableResult constructor, and every other
 * overload hands that overload as the converter to a generic helper from Torrinix.Text.Json,
 * either for a named property or for an array.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SetVariableResultJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariableResult                          GetSetVariableResult(this JsonElement element)                                           => new SetVariableResult(element);

    /// <summary>
    /// Passes propertyName and the single-element overload to GetObject, so the property's value is
    /// converted the same way a bare element is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariableResult                          GetSetVariableResult(this JsonElement element, string propertyName)                      => element.GetObject(propertyName, GetSetVariableResult);

    /// <summary>
    /// Routes the same lookup through TryGetObject, and returns whatever that helper yields, which
    /// the nullable return type allows to be null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetVariableResult?                         TryGetSetVariableResult(this JsonElement element, string propertyName)                  => element.TryGetObject(propertyName, GetSetVariableResult);

    /// <summary>
    /// Treats the element itself as the array and passes the single-element overload to
    /// GetObjectArray as the per-item converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariableResult>           GetSetVariableResultArray(this JsonElement element)                                      => element.GetObjectArray(GetSetVariableResult);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariableResult>           GetSetVariableResultArray(this JsonElement element, string propertyName)                 => element.GetObjectArray(propertyName, GetSetVariableResult);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetVariableResult>?          TryGetSetVariableResultArray(this JsonElement element, string propertyName)              => element.TryGetObjectArray(propertyName, GetSetVariableResult);
}
