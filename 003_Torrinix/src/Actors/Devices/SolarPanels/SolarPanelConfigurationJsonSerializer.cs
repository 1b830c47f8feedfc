/*
 * Extension methods that turn JSON into SolarPanelConfiguration values. The element-only overload
 * calls the constructor that takes a JsonElement. Every other overload passes that overload as the
 * per-item factory to a shared Torrinix.Text.Json helper, chosen by shape: single object or array,
 * with or without a property name, Get or Try.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class SolarPanelConfigurationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelConfiguration GetSolarPanelConfiguration(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelConfiguration GetSolarPanelConfiguration(this JsonElement element, string propertyName)
        => element.GetObject<SolarPanelConfiguration>(propertyName, GetSolarPanelConfiguration);

    /// <summary>
    /// Differs from the Get overload only in calling TryGetObject; what comes back for a missing
    /// property is decided by that helper, not here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarPanelConfiguration TryGetSolarPanelConfiguration(this JsonElement element, string propertyName)
        => element.TryGetObject<SolarPanelConfiguration>(propertyName, GetSolarPanelConfiguration);

    /// <summary>
    /// Reads the element itself as the array, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelConfiguration> GetSolarPanelConfigurationArray(this JsonElement element)
        => element.GetObjectArray<SolarPanelConfiguration>(GetSolarPanelConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelConfiguration> GetSolarPanelConfigurationArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<SolarPanelConfiguration>(propertyName, GetSolarPanelConfiguration);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarPanelConfiguration> TryGetSolarPanelConfigurationArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<SolarPanelConfiguration>(propertyName, GetSolarPanelConfiguration);
}
