/*
 * Reads SolarPanelArrayHeight values out of System.Text.Json elements. Each method is an extension
 * that passes straight through to a generic string-enum helper from Torrinix.Text.Json, with the
 * enum type fixed as the type argument. Overloads without a property name read the element itself,
 * and those with one read a named property of it. The Try variants hand back whatever the Try
 * helpers return, typed as nullable for the single value.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels;
public static class SolarPanelArrayHeightJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelArrayHeight GetSolarPanelArrayHeight(this JsonElement element)
    {
        return element.GetStringEnum<SolarPanelArrayHeight>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelArrayHeight GetSolarPanelArrayHeight(this JsonElement element, string propertyName)
    {
        return element.GetStringEnum<SolarPanelArrayHeight>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelArrayHeight? TryGetSolarPanelArrayHeight(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnum<SolarPanelArrayHeight>(propertyName);
    }

    /// <summary>
    /// The array helper's result is explicitly cast to IReadOnlyList, so callers get a read-only
    /// view of it. Casting a reference this way does not copy the list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelArrayHeight> GetSolarPanelArrayHeightArray(this JsonElement element)
    {
        return (IReadOnlyList<SolarPanelArrayHeight>)element.GetStringEnumArray<SolarPanelArrayHeight>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelArrayHeight> GetSolarPanelArrayHeightArray(this JsonElement element, string propertyName)
    {
        return (IReadOnlyList<SolarPanelArrayHeight>)element.GetStringEnumArray<SolarPanelArrayHeight>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelArrayHeight> TryGetSolarPanelArrayHeightArray(this JsonElement element, string propertyName)
    {
        return (IReadOnlyList<SolarPanelArrayHeight>)element.TryGetStringEnumArray<SolarPanelArrayHeight>(propertyName);
    }
}
