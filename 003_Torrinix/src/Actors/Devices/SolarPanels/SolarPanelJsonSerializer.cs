/*
 * Extension methods that build SolarPanel records from JSON. They pass the element-only overload,
 * as the factory, to shared object and array helpers, and the generic type is inferred from that
 * factory.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class SolarPanelJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanel GetSolarPanel(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanel GetSolarPanel(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSolarPanel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanel TryGetSolarPanel(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSolarPanel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanel> GetSolarPanelArray(this JsonElement element)
        => element.GetObjectArray(GetSolarPanel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanel> GetSolarPanelArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSolarPanel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanel> TryGetSolarPanelArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSolarPanel);

    /// <summary>
    /// Internal, matching the controller's internal constructor. It is not wired into the property
    /// or array helpers, so it reads only the element it is given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static SolarPanelController GetSolarPanelController(this JsonElement element)
        => new(element);
}
