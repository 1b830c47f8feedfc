/*
 * Extension methods on JsonElement that turn JSON into ControlStatus values, either singly or as
 * lists, either from the element itself or from a named property. The parameterless overload calls
 * the internal JSON constructor directly. Every other overload passes that overload as the
 * per-element converter to a generic helper from Torrinix.Text.Json. The Try variants are declared
 * to return null where the Get variants return a value.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Text.Json;

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

public static class ControlStatusJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlStatus GetControlStatus (this JsonElement element)
    {
        return new ControlStatus(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlStatus GetControlStatus (this JsonElement element, string propertyName)
    {
        // The method group GetControlStatus resolves to the single-argument overload above, which
        // the helper calls on the named property's value.
        return element.GetObject(propertyName, GetControlStatus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlStatus? TryGetControlStatus (this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetControlStatus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlStatus> GetControlStatusArray (this JsonElement element)
    {
        return element.GetObjectArray(GetControlStatus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlStatus> GetControlStatusArray (this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetControlStatus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlStatus>? TryGetControlStatusArray (this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetControlStatus);
    }
}
