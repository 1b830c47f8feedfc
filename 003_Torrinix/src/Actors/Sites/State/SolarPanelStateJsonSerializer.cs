/*
 * Extension methods that turn a JsonElement into SolarPanelState instances. The parameterless
 * overload calls the internal JSON constructor directly. The named and array overloads pass that
 * overload as the per-object reader to the generic GetObject, TryGetObject and GetObjectArray
 * helpers.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Schema;
using Torrinix.Text.Json;
using Torrinix.Graph;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Sites.State;

public static class SolarPanelStateJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelState GetSolarPanelState(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelState GetSolarPanelState(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSolarPanelState);

    /// <summary>
    /// The Try variants differ from the Get variants only in the helper they call, so their result
    /// for an absent property comes from TryGetObject and TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelState TryGetSolarPanelState(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSolarPanelState);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelState> GetSolarPanelStateArray(this JsonElement element)
        => element.GetObjectArray(GetSolarPanelState);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelState> GetSolarPanelStateArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSolarPanelState);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelState> TryGetSolarPanelStateArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSolarPanelState);
}
